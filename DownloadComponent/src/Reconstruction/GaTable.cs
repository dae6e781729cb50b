/*
 * Parses a group address table image into 16-bit addresses for lookup by 1-based index, membership
 * tests and enumeration.
 */
using System.Collections;
using System;

namespace DownloadComponent.Reconstruction
{
	public class GaTable : IEnumerable
	{

		public GaTable(byte[] gaTableData)
		{
			LoadGaTable(gaTableData);
		}

		/// <summary>
		/// Index 1 returns the first stored address; index 0 or anything past Count makes the
		/// ArrayList throw ArgumentOutOfRangeException.
		/// </summary>
		public UInt16 this [int index]
		{
			get { return (UInt16)_gaTable[index-1]; }
		}

		public int Count
		{
			get { return _gaTable.Count; }
		}

		public bool Has(UInt16 groupAddress)
		{
			foreach (UInt16 ga in _gaTable) 
			{
				if (ga == groupAddress)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads one entry fewer than the count in byte 0, starting at byte 3, each big-endian. A
		/// count of 3 reads bytes 3-4 and 5-6, and bytes 12 34 give 0x1234; a count of 0 or 1 reads
		/// nothing.
		/// </summary>
		private void LoadGaTable(byte[] gaTableData)
		{
			_gaTable = new ArrayList();

			int nrOfEntries = (int)(gaTableData[0] - 1);
			int startOfEntry = 3;
			for (int i = 0; i < nrOfEntries; i++)
			{
				UInt16 entry = (UInt16)(gaTableData[startOfEntry] << 8 | gaTableData[startOfEntry+1]);
				_gaTable.Add(entry);
				startOfEntry += 2;
			}
		}

		#region IEnumerable Member

		public IEnumerator GetEnumerator()
		{
			return _gaTable.GetEnumerator();
		}

		#endregion

		private ArrayList _gaTable;
	}
}
