using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using FTControls;

namespace FTControls
{
    /// <summary>
    /// A dedicated chart plot panel with an associated splitter bar
    /// </summary>
    public class _c106_ : WellaZa._c104_
    {
        /// <summary>
        /// The splitter for this panel
        /// </summary>
        private _c107_ splitter;

        public _c107_ _f2052_
        {
            get { return splitter; }
            set { splitter = value; }
        }

        /// <summary>
        /// Keeps the splitter the same size as this panel and redraws it, so the strip and its hit
        /// areas follow the panel after a resize.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            if (splitter != null)
            {
                splitter.Width = Width;
                splitter.Height = Height;
                splitter._f2015_();
            }
        }
    }
}
