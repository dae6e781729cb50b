using System.Drawing;
using System.Windows.Forms;
using LSGLLogicInterfaces;

namespace ApplicationController
{
	/// <summary>
	/// Parameter dialog for one diagram element; the returned DialogResult tells the caller whether
	/// changes were accepted.
	/// </summary>
	public interface IParameterEditor
	{
        /// <summary>
        /// Starts the editor.
        /// </summary>
        /// <param name="initialPosition">
        /// The preferred position of the dialog. The dialog may choose a non-optimal location if necessary.</param>
        /// <param name="element">The element to which we want to edit the parameters.</param>
        /// <param name="controller">The layout controller, in case we want to get hold of some functionality.</param>
		DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller);

        string Description { get; }

        /// <summary>
        /// Callers release the editor explicitly, since the interface does not extend IDisposable.
        /// </summary>
        void Dispose();
	}
}
