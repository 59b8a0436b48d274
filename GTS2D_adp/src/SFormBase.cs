/*
 * Base form that registers for language updates while its window handle exists. On each update it
 * reapplies the language with layout suspended, through the overridable ApplyLanguage.
 */
using System;
using System.Windows.Forms;

namespace GTS2D_adp
{
    public class SFormBase : MLib.MFormBase, ObserverLanguage
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            // The form is attached only when ProgramGlobal.InRunTime is true, and
            // OnHandleDestroyed applies the same test before detaching.
            if (ProgramGlobal.InRunTime)
				TM.INSTANCE.LangAttach(this);

			base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (ProgramGlobal.InRunTime)
				TM.INSTANCE.LangDetach(this);

			base.OnHandleDestroyed(e);
        }


        #region ObserverLanguage 멤버

        void ObserverLanguage.LangUpdate()
        {
            this.ApplyLanguageSuspend();
        }

        #endregion

        public void ApplyLanguageSuspend()
        {
            this.SuspendLayoutAll();
            ApplyLanguage();
            this.ResumeLayoutAll(false);
        }

        /// <summary>
        /// Overrides should call this base method, so that the form keeps taking its Font from
        /// TM.Font.
        /// </summary>
        protected virtual void ApplyLanguage()
        {
            this.Font = TM.Font;
        }

        protected void ShowMsgBox(string strMsg)
        {
            // The product name from DBAdapter is used as the message box caption.
            MessageBox.Show(strMsg
                    , DBAdapter.GetProductName()
                    );
        }

        protected class KeyValueItem<T>
        {
            public T Key;
            public string Value;

            public KeyValueItem(T Key, string Value)
            {
                this.Key = Key;
                this.Value = Value;
            }

            /// <summary>
            /// Returning Value lets list controls display the text, while Key carries the typed
            /// data.
            /// </summary>
            public override string ToString()
            {
                return this.Value;
            }
        }
    }
}
