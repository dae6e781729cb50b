/*
 * Gives types to link ends that lack them by asking the shared Reconstructor.TypeResolver about
 * one link at a time. Resolve brackets the work with Start and Finished and rescans the links
 * after each answer, so it stops once no untyped ends are left or the resolver asks for defaults.
 */
using System.Collections;
using MelriVel;
using LogicTimeDefinitions;

namespace DownloadComponent.Reconstruction
{
    public class TypeResolver
    {
        private readonly LinkInfos _linkInfos;

        public TypeResolver(LinkInfos linkInfos)
        {
            _linkInfos = linkInfos;
        }

        public void Resolve()
        {
            Reconstructor.TypeResolver.Start();
            // Rescanned after every answer because resolving one link can also type other ends in
            // its chain.
            ArrayList notResolved = _linkInfos.CollectNotFullyTypedInAndOuts();
            while (notResolved.Count > 0)
            {
                LinkInfo toResolveLinkInfo = (LinkInfo)notResolved[0];
                ResolveResults result = Reconstructor.TypeResolver.Resolve(new UnresolvedTypeInfo(toResolveLinkInfo));
                // The link is marked resolved whatever the resolver returned.
                ResolveTypesInChain(toResolveLinkInfo);
                // A UseDefaults answer stops further questions; every end still untyped gets the
                // default.
                if (result == ResolveResults.UseDefaults)
                {
                    AssignDefaultsToAllUnresolved();
                }
                notResolved = _linkInfos.CollectNotFullyTypedInAndOuts();
            }
            // Only reached when the loop ends normally; an exception skips Finished.
            Reconstructor.TypeResolver.Finished();

        }

        private void ResolveTypesInChain(LinkInfo linkInfo)
        {
            _linkInfos.ResolvedThisLink(linkInfo);
        }

        /// <summary>
        /// Sets every remaining unresolved end to unsigned, so the next rescan comes back empty and
        /// the loop ends.
        /// </summary>
        private void AssignDefaultsToAllUnresolved()
        {
            ArrayList notResolved = _linkInfos.CollectNotFullyTypedInAndOuts();
            foreach (LinkInfo info in notResolved)
            {
                info.SetSubType(CommunicationObjectController.Subtype.unsigned);
                ResolveTypesInChain(info);
            }
        }
    }
}
