using System;
using System.Drawing;
using System.Windows.Forms;

namespace evveVio.Controls
{
    /// <summary>
    /// Kopche shto na klik go otvora svoeto ContextMenu pod sebe; desno crta strelka nadolu.
    /// ImageSize e goleminata na slikite vo negoviot ImageList.
    /// </summary>
    public class DropDownButton : Button
    {
        public Size ImageSize
        {
            get { return ImageList != null ? ImageList.ImageSize : Size.Empty; }
            set
            {
                if (ImageList != null)
                    ImageList.ImageSize = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ContextMenu != null)
                ContextMenu.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = ClientSize.Width - 11;
            int y = ClientSize.Height / 2 - 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
}
