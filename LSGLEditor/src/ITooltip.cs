/*
 * Declares how tooltip text is obtained for an element, a point or a link.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using LSGLLogicInterfaces;

namespace LSGLEditor
{
    public interface ITooltip
    {
        string GetTextForElement(IElement element);
        string GetTextForPoint(IPoint point);
        string GetTextForLink(ILink link);
    }
}
