using DSkin.Forms;

namespace SkinEx.Forms
{
    /// <summary>
    /// SkinEx's base form.
    /// </summary>
    public class FrmBase : DSkinForm
    {
    }
}
