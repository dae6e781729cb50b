/*
 * Answers every unresolved object type with UseDefaults; Start and Finished do nothing.
 */
namespace DownloadComponent.Reconstruction
{
	public class DefaultTypeResolver : IResolveObjectTypes
	{
		public DefaultTypeResolver()
		{
		}

		#region IResolveObjectTypes Member

		public ResolveResults Resolve(UnresolvedTypeInfo resolveThis)
		{
			return ResolveResults.UseDefaults;
		}

		public void Finished()
		{
		}

		public void Start()
		{
		}

		#endregion
	}
}
