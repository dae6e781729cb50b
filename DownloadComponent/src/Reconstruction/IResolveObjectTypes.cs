/*
 * Resolver contract: each unresolved type entry gets a ResolveResults answer, with Start and
 * Finished hooks.
 */
namespace DownloadComponent.Reconstruction
{
    public enum ResolveResults
    {
        GiveNext,
        UseDefaults,
    }

    public interface IResolveObjectTypes
    {
        ResolveResults Resolve(UnresolvedTypeInfo resolveThis);
        void Finished();
        void Start();
    }
}
