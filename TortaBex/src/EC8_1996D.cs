namespace TortaBex
{
    /// <summary>
    /// Design spectrum page of Eurocode 8 (ENV 1998-1-1, 1996), design spectrum (the default page for Korea): the
    /// plateau is ag S beta0 / q, the branches fall with kd1 = 2/3 and kd2 = 5/3, and beyond TC the value keeps at
    /// least 0.20 ag.
    /// </summary>
    public class EC8_1996D : EC8_1996E
    {
        public EC8_1996D() : base(true)
        {
        }
    }
}
