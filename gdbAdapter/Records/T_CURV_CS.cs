namespace gdbAdapter
{
    /// <summary>Geometry curve of the model (a line or arc drawn in the model view, which is a stand-in): the database keeps which curves exist and their names.</summary>
    public class T_CURV_CS
    {
        public string strName = "";
    }
}
