/*
 * Parses an association table image into entries that each pair a group address index with a
 * communication object index. Callers can enumerate the entries or collect every entry for one
 * object.
 */
using System.Collections;
using System;

namespace DownloadComponent.Reconstruction
{
	public class AssocTable : IEnumerable
	{
		private ArrayList _assocTable;

		public AssocInfo this[int index]
		{
			get { return (AssocInfo)_assocTable[index]; }
		}

		/// <summary>
		/// Scans all entries and returns the matches in table order; the list is empty when nothing
		/// matches.
		/// </summary>
		public ArrayList GetForCommunicationObjectIndex(int objectIndex)
		{
			ArrayList assocs = new ArrayList();
			foreach (AssocInfo info in _assocTable)
			{
				if (info.CoIndex == objectIndex)
				{
					assocs.Add(info);
				}
			}
			return assocs;
		}
		
		public AssocTable(byte[] assocTableData)
		{
			LoadAssocTable(assocTableData);
		}

		/// <summary>
		/// Byte 0 is the entry count, and entries follow from byte 1 in two-byte steps, so a count
		/// of 2 reads bytes 1-2 and 3-4. Reusing the assocEntry buffer works because AssocInfo
		/// copies both bytes into its fields.
		/// </summary>
		private void LoadAssocTable(byte[] assocTableData)
		{
			int nrOfEntries = assocTableData[0];
			_assocTable = new ArrayList();
			
			int startOfEntry = 1;
			byte[] assocEntry = new byte[AssocInfo.EntrySize];
			
			for (int i = 0; i < nrOfEntries; i++)
			{
				Array.Copy(assocTableData, startOfEntry, assocEntry, 0, AssocInfo.EntrySize);
				_assocTable.Add(new AssocInfo(assocEntry));
				startOfEntry += AssocInfo.EntrySize;
			}
		}

		#region IEnumerable Member

		public IEnumerator GetEnumerator()
		{
			return _assocTable.GetEnumerator();
		}

		#endregion

		public class AssocInfo
		{
			private int _gaIndex;
			private int _coIndex;

			public AssocInfo(byte[] assocInfoData)
			{
				if (assocInfoData.Length != EntrySize)
				{
					throw new ArgumentException("assoc-info length must be 2");
				}

				_gaIndex= assocInfoData[0];
				_coIndex = assocInfoData[1];
			}

			public static int EntrySize
			{
				get { return 2; }
			}

			public int GaIndex
			{
				get { return _gaIndex; }
			}
			public int CoIndex
			{
				get { return _coIndex; }
			}

		}
	}
}
