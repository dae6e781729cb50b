/*
 * Parses a communication object table image into one CoInfo per entry, numbered by position, and
 * exposes the entries by index and by enumeration.
 */
using System.Collections;
using System;

namespace DownloadComponent.Reconstruction
{
	public class CoTable : IEnumerable
	{
		private ArrayList _coTable;

		public CoInfo this[int index]
		{
			get { return (CoInfo)_coTable[index]; }
		}

		public CoTable(byte[] coTableData)
		{
			LoadTable(coTableData);
		}

		/// <summary>
		/// Byte 0 gives the entry count, and entries start at byte 3, four bytes each, so entry 1
		/// begins at byte 7. Reusing the coEntry buffer works because CoInfo keeps only decoded
		/// values.
		/// </summary>
		private void LoadTable(byte[] coTableData)
		{
			_coTable = new ArrayList();

			int startOfEntry = 3;
			byte[] coEntry = new byte[CoInfo.EntrySize];

			for (int i = 0; i < coTableData[0]; i++)
			{
				Array.Copy(coTableData, startOfEntry, coEntry, 0, CoInfo.EntrySize);
				_coTable.Add(new CoInfo(coEntry, i));
				startOfEntry += CoInfo.EntrySize;
			}
		}

		#region IEnumerable Member

		public IEnumerator GetEnumerator()
		{
			return _coTable.GetEnumerator();
		}

		#endregion

		public class CoInfo
		{
			private int _index;
			private bool _updateEnabled;
			private bool _transmissionEnabled;
			private bool _writeEnabled;
			private bool _readEnabled;
			private bool _communicationEnabled;
			private byte _transmissionPriority;
			private byte _communicationLength;

			/// <summary>
			/// Only bytes 2 and 3 of an entry are decoded: byte 3 is the length and byte 2 holds
			/// flag bits. For example, 0xC7 gives update, transmission and communication enabled,
			/// write and read disabled, and priority 3; bit 0x20 is not read.
			/// </summary>
			public CoInfo(byte[] coInfoData, int index)
			{
				if (coInfoData.Length != EntrySize)
				{
					throw new ArgumentException("co-info length must be 4");
				}
				_index = index;

				_communicationLength = coInfoData[3];

				byte flags = coInfoData[2];

				_updateEnabled = ((flags & 0x80) != 0);
				_transmissionEnabled = ((flags & 0x40) != 0);
				_writeEnabled = ((flags & 0x10) != 0);
				_readEnabled = ((flags & 0x08) != 0);
				_communicationEnabled = ((flags & 0x04) != 0);
				_transmissionPriority = (byte)(flags & 0x03);
			}

			public static int EntrySize
			{
				get { return 4; }
			}
			public int Index
			{
				get { return _index; }
			}
			public bool UpdateEnabled
			{
				get { return _updateEnabled; }
			}
			public bool TransmissionEnabled
			{
				get { return _transmissionEnabled; }
			}
			public bool WriteEnabled
			{
				get { return _writeEnabled; }
			}
			public bool ReadEnabled
			{
				get { return _readEnabled; }
			}
			public bool CommunicationEnabled
			{
				get { return _communicationEnabled; }
			}
			public byte TransmissionPriority
			{
				get { return _transmissionPriority; }
			}
			public byte CommunicationLength
			{
				get { return _communicationLength; }
			}
		}
	}
}
