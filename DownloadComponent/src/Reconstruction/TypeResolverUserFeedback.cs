/*
 * Resolves each unresolved type by showing a modal form and returning whatever result the form
 * reports. Start sets a flag so that only the next dialog shown gets the timeout setting.
 */
using System.Windows.Forms;

namespace DownloadComponent.Reconstruction
{
    public class TypeResolverUserFeedback : IResolveObjectTypes
    {
        private bool _useTimout;

        public TypeResolverUserFeedback()
        {
        }

        public ResolveResults Resolve(UnresolvedTypeInfo resolveThis)
        {
            using (var form = new TypeResolverForm())
            {
                form.ResolveThis = resolveThis;
                form.UseTimeout = _useTimout;
                form.ShowDialog();
                // This is cleared after every dialog, so later calls show the form without the
                // timeout until Start is called again.
                _useTimout = false;
                return form.ReturnResult;
            }
        }

        public void Finished()
        {
        }

        public void Start()
        {
            _useTimout = true;
        }
    }
}
