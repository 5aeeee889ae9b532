using System.Windows.Forms;

namespace KresliciPlatno
{
    /// <summary>
    /// Plátno, na které kreslí komponenta ObycejnyGraf (přes CreateGraphics, proto bez
    /// dvojitého bufferu). Po kliku přebírá fokus, aby k němu došly šipky, PageUp/PageDown a kolečko.
    /// </summary>
    public class KresliciPlatno : Control
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Šipky jsou vstupní klávesy plátna, ne přechod mezi ovládacími prvky.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
