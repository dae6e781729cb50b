/*
 * Holds one interpreter command as a fixed 16-byte record together with the GUID of the
 * interpreter class that runs it. The constructors and static factories encode ADM1 commands into
 * that record: an opcode in byte 0, then operands with 16-bit addresses written high byte first.
 * Bytes not set by an encoder stay zero. ImageHelper writes one interpreter GUID followed by each
 * record in its own 16-byte slot.
 */
using System;
using System.Runtime.InteropServices;
using DeviceCreateImage;
using InteropHawk;

namespace pelrivik.DownloadImageHelper
{
	public class Procedure
	{
		/// <summary>
		/// Marshal.SizeOf(Guid) is 16, the length of the interpreter GUID at the head of a
		/// procedure stream.
		/// </summary>
		static uint s_sizeOfCLSID = (uint) Marshal.SizeOf(typeof(Guid));
		/// <summary>
		/// GenerateGuidForType returns the GUID of Adm1InterpreterClass, used for every procedure
		/// not given another interpreter.
		/// </summary>
		static Guid s_defaultInterpreter = Marshal.GenerateGuidForType(typeof(Adm1InterpreterClass));

		/// <summary>
		/// The byte counts in the comments are the used lengths of each command; the rest of the
		/// 16-byte record stays zero.
		/// </summary>
		public enum EibAdm1Codes {
            ADM1_Start = 0x00, /* 1 byte */
            ADM1_Load = 0x01, /* 1 byte */
            ADM1_LoadCompleted = 0x02, /* 1 byte */
            ADM1_Segment = 0x03, /* 5 bytes */
            ADM1_Unload = 0x04, /* 1 byte */
            ADM1_PropWrite = 0x05, /* 6 bytes */
            ADM1_PropWriteVerify = 0x06, /* 6 bytes */
            ADM1_PropCompare = 0x07, /* 6 bytes */
            ADM1_Write = 0x08, /* 5 bytes */
            ADM1_WriteVerify = 0x09, /* 5 bytes */
            ADM1_WriteDirect = 0x0A, /* 5 bytes */
            ADM1_CompareDirect = 0x0B, /* 5 bytes */
            ADM1_Restart = 0x0C, /* 1 byte */
            ADM1_Delay = 0x0D, /* 3 bytes */
            ADM1_Connect = 0x0E, /* 2 bytes */
            ADM1_Disconnect = 0x0F, /* 2 bytes */
            ADM1_End = 0xFF, /* 1 byte */
            ADM1_Extended = 0xF0  /* extended byte */
		}

		/// <summary>The load state machines (memory parts) of a device: the index CreateUnloadProcedure takes.</summary>
		public enum EMemTypes {
			/// <summary>
			/// CreateUnloadProcedure shifts this index into the high nibble: ObjectTable (3) gives
			/// (3 &lt;&lt; 4) | 0x04 = 0x34.
			/// </summary>
			DeviceAddressTable = 1,
			AssociationTable = 2,
			ObjectTable = 3,
			ApplProg = 4
		}

		private Guid _interpreter = s_defaultInterpreter;
        private byte[] _procedureData = new byte[MaxProcedureLength];

        /// <summary>
        /// Data shorter than 16 bytes is copied to the start of the record, and the bytes after it
        /// stay zero.
        /// </summary>
        public Procedure(Guid adm1Interpreter, byte[] procedureData)
        {
            if (procedureData.GetLength(0) > MaxProcedureLength)
            {
                throw new ArgumentException( System.String.Format(
                    "The data length of the procedure exceeds the maximum allowed {0} bytes.", MaxProcedureLength), "procedureData");
            }
			
			_interpreter = adm1Interpreter;

			_procedureData.Initialize();
			Array.Copy(procedureData, 0, _procedureData, 0, procedureData.GetLength(0));
		}

        /* Create Procedure with Adm1InterpreterClass */
        public Procedure(byte[] procedureData)
			: this(s_defaultInterpreter, procedureData)
		{
		}

        /// <summary>
        /// Operands go from byte 1 on, so more than 15 data bytes runs past the record and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Procedure(EibAdm1Codes code, params byte[] data)
        {
            _procedureData.Initialize();
            _procedureData[0] = Convert.ToByte(code);
            int i = 1;
            foreach (byte x in data)
            {
                _procedureData[i] = x;
                i++;
            }
        }

        public Procedure(EibAdm1Codes code)
        {
            _procedureData.Initialize();
            _procedureData[0] = Convert.ToByte(code);
        }
        /// <summary>
        /// Creates an ADM1 ushort procedure with the given code and base address and datasize.
        /// </summary>
        /// <param name="adm1Code"></param>
        /// <param name="baseAddress"></param>
        /// <param name="dataSize"></param>
        public Procedure(EibAdm1Codes adm1Code, uint baseAddress, uint dataSize)
        {
            // Only the low 16 bits of each address are kept. Example: baseAddress 0x0100 and
            // dataSize 0x20 give end 0x011F, so bytes 1 to 4 are 01 00 01 1F. With dataSize 0 the
            // end is one below the base.
            _procedureData.Initialize();
            _procedureData[0] = Convert.ToByte(adm1Code);
            _procedureData[1] = (byte) (( baseAddress & 0xff00 ) >> 8 );
            _procedureData[2] = (byte) ( baseAddress & 0xff );
			uint endAddress = baseAddress + dataSize - 1;
			_procedureData[3] = (byte) (( endAddress & 0xff00) >> 8 );
			_procedureData[4] = (byte) ( endAddress & 0xff );
        }		

        static public Procedure CreateUnloadProcedure(byte stateMachineIndex)
        {
            byte[] data = new byte[1];
            // Example: index 1 gives (1 << 4) | 0x04 = 0x14, which fits in the single byte
            // Convert.ToByte requires.
            uint unloadData = (((uint) stateMachineIndex << 4) | (uint) EibAdm1Codes.ADM1_Unload);
            data[0] = Convert.ToByte(unloadData);
            return new Procedure(data);
        }

        /// <summary>
        /// Creates an ADM1 procedure for loading a segment
        /// into user memory at the specified addresses
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="endAddress"></param>
        /// <returns></returns>
        static public Procedure CreateLoadImageUserMemoryProcedure(uint startAddress, uint endAddress)
        {
            // Extended layout: F0, sub-command 04, address space, then start and end addresses,
            // each high byte first.
            byte[] procedureData = new byte[MaxProcedureLength];
            procedureData[0] = (byte)EibAdm1Codes.ADM1_Extended;
            procedureData[1] = 0x04; // segment instruction
            procedureData[2] = (byte)ADDRESS_SPACE.AS_USRMEM;
            procedureData[3] = (byte)((startAddress & 0xff00) >> 8);
            procedureData[4] = (byte)(startAddress & 0xff);
            procedureData[5] = (byte)((endAddress & 0xff00) >> 8);
            procedureData[6] = (byte)(endAddress & 0xff);

            return new Procedure(procedureData);
        }

        /// <summary>
        /// Creates an ADM1 ushort procedure for a write-verify operation with
        /// the given segment start and data size.
        /// </summary>
        /// <param name="baseAddress"></param>
        /// <param name="dataSize"></param>
        static public Procedure CreateWriteVerifyProcedure(uint baseAddress, uint dataSize)
        {
            return new Procedure(EibAdm1Codes.ADM1_WriteVerify, baseAddress, dataSize);
        }

        static public Procedure CreatePropertyReadProcedure(
            ADDRESS_SPACE addressSpace, int objectIndex, int propertyID)
        {
            // Object index and property id are cut to their low byte.
            byte[] procedureData = new byte[MaxProcedureLength];
            procedureData.Initialize();

            procedureData[0] = (byte)EibAdm1Codes.ADM1_Extended;
            procedureData[1] = 0x04; // segment instruction
            procedureData[2] = (byte)addressSpace;
            procedureData[3] = (byte) objectIndex;
            procedureData[4] = (byte) propertyID;
            procedureData[5] = 0x00;
            procedureData[6] = 0x01; // ushort count
            procedureData[7] = 0x01;

            return new Procedure(procedureData);
        }

        static public Procedure CreatePropertyWriteProcedure(int objectIndex, int propertyID, byte[] data)
        {
            byte[] procedureData = new byte[MaxProcedureLength];
            procedureData.Initialize();

            procedureData[0] = (byte)EibAdm1Codes.ADM1_PropWriteVerify;
            procedureData[1] = (byte) objectIndex;
            procedureData[2] = (byte) propertyID;
            procedureData[3] = 0x00;  // ARRAY INDEX
            procedureData[4] = 0x01;  // PROPERTY BYTE COUNT
            procedureData[5] = 0x01;  // OBJECT COUNT

            // At most 10 data bytes fit in bytes 6 to 15; extra bytes are dropped and shorter data
            // leaves zeros.
            for (int i = 6; i < MaxProcedureLength && (i - 6) < data.GetLength(0); i++)
            {
                procedureData[i] = data[i - 6];
            }

            return new Procedure(procedureData);
        }

		/// <summary>
		/// The total size of the CLSID
		/// </summary>
		internal static uint SizeofInterpreterCLSID {
			get {
				return s_sizeOfCLSID; 
			}
		}

		/// <summary>
		/// Every record and every stream slot is this size, whatever command it holds.
		/// </summary>
		public static uint MaxProcedureLength
		{
			get { return 16; }
		}

		public Guid InterpreterClass {
			get {
				return _interpreter;
			}
		}

        /// <summary>
        /// Returns the live array, so edits by callers, such as ImageHelper.PatchManufacturer
        /// writing bytes 6 and 7, change this procedure.
        /// </summary>
        public byte[] ProcedureData {
			get {
                return _procedureData;
			}
		}
	}
}
