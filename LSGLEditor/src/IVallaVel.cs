/*
 * Declares one operation, Start, which receives an IDevice.
 */
using System.Windows.Forms;
using LogicTimeApplicationController;

using InteropDalralioDom;

namespace LSGLEditor
{
    public interface IVallaVel
    {
        void Start(IDevice device);
    }
}
