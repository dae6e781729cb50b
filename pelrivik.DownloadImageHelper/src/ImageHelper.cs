using System;
using System.Collections;
using System.Runtime.InteropServices;
using DeviceCreateImage;

namespace pelrivik.DownloadImageHelper
{
	public class ImageHelper : IDisposable
	{
		private ImageSegments _segments = new ImageSegments();
		private ArrayList _procedures = new ArrayList();

		public ImageHelper() { }

		public ImageSegment FindImageSegment(ResourceLocation resourceLocation) {
			return _segments.FindImageSegment(resourceLocation);
		}
		/// <summary>
		/// Replaces all current content; existing segments and procedures are dropped before the
		/// native data is read.
		/// </summary>
		public void Attach(IMAGE_SEGMENTS nativeSegments, IStream nativeProcedures) {
			ClearProcedures();
			ClearSegments();

			if (nativeSegments.pSegments != IntPtr.Zero) {
				for (int i = 0; i < nativeSegments.cSegments; i++) {
                    // Each native element is copied into a managed segment with its own buffers,
                    // so the native array stays owned by the caller.
                    IMAGE_SEGMENT nativeSegment = (IMAGE_SEGMENT)Marshal.PtrToStructure(
                        new IntPtr(nativeSegments.pSegments.ToInt64() + i * Marshal.SizeOf(typeof(IMAGE_SEGMENT))), 
                        typeof(IMAGE_SEGMENT));
					_segments.AddSegment(new ImageSegment(nativeSegment));
				}
			}
			if (nativeProcedures != null) {
				uint numRead = 0;
				// The stream starts with the interpreter CLSID, then a sequence of fixed-length
				// procedure records.
				byte[] interpreterGuid = new byte[Procedure.SizeofInterpreterCLSID];
                int i = 0;
                byte val;
				for (i = 0; i < Procedure.SizeofInterpreterCLSID; i++) {
					nativeProcedures.RemoteRead(out val, 1, out numRead);
					interpreterGuid[i] = val;
				}
				// One interpreter GUID is shared by every procedure read from this stream.
				Guid currentInterpreter = new Guid(interpreterGuid);
				
				// Reads one byte at a time until a read returns zero bytes. A record cut short by
				// the end of the stream is still added, padded with zeros.
				do {
                    byte[] procedureData = new byte[Procedure.MaxProcedureLength];
                    for (i = 0; i < Procedure.MaxProcedureLength; i++)
                    {
						nativeProcedures.RemoteRead(out val, 1, out numRead);
						if (numRead == 0)
							break;
                        procedureData[i] = val;
					}
					if (i > 0)
						_procedures.Add(new Procedure(currentInterpreter, procedureData));
				} while (numRead != 0);
				
			}
		}

		public void AddImageSegment(ImageSegment segment) {
			_segments.AddSegment(segment);
		}

		/// <summary>
		/// Returns a read-only wrapper, so callers must use the insert and remove methods to change
		/// the list.
		/// </summary>
		public ArrayList Procedures {
			get {
				return ArrayList.ReadOnly(_procedures);
			}
		}

		public void RemoveProcedure(Procedure procedure) {
			_procedures.Remove(procedure);
		}

		public void InsertProcedure(int index, Procedure procedure) {
			_procedures.Insert(index, procedure);
		}

		public void RemoveProcedureByIndex(int index) {
			_procedures.RemoveAt(index);
		}
		
		public void AddProcedure(Procedure procedure) {
			_procedures.Add(procedure);
		}

		/// <summary>
		/// The array and every data and mask buffer are allocated with CoTaskMem. The caller owns
		/// them and can release them with ImageSegments.CleanupNative.
		/// </summary>
		public IMAGE_SEGMENTS CreateNativeSegments()
		{
            IMAGE_SEGMENTS nativeSegments = new IMAGE_SEGMENTS();
			nativeSegments.cSegments = (uint) _segments.Segments.Count;

			if (nativeSegments.cSegments > 0) {
				nativeSegments.pSegments = Marshal.AllocCoTaskMem(_segments.Segments.Count * Marshal.SizeOf(typeof(IMAGE_SEGMENT)));
				int i = 0;
				foreach (ImageSegment segment in _segments.Segments) {
                    IMAGE_SEGMENT converted = segment.AsNativeSegment;

					int size = Marshal.SizeOf(typeof(IMAGE_SEGMENT));
					IntPtr pos = new IntPtr(nativeSegments.pSegments.ToInt64() + i * size);
					// Reads back the freshly allocated, uninitialised slot only to get a struct
					// instance; every field that matters is then overwritten.
					IMAGE_SEGMENT next = (IMAGE_SEGMENT) Marshal.PtrToStructure(pos, typeof(IMAGE_SEGMENT));
					next.cbData = converted.cbData;

					next.loc.addrSpace = converted.loc.addrSpace;
					next.loc.dwStartAddr = converted.loc.dwStartAddr;
					next.loc.wObjectIdx = converted.loc.wObjectIdx;
					next.loc.wPropertyId = converted.loc.wPropertyId;
					next.pData = converted.pData;
					next.pMask = converted.pMask;

					Marshal.StructureToPtr(next, pos, false);

					i++;
				}
			}

			return nativeSegments;
		}

		/// <summary>
		/// Creates a byte stream conforming to the format expected for the interpreter class of
		/// the specified procedure. It's up to the caller to make sure that all procedures provided
		/// use the same interpreter class.
		/// </summary>
		/// <exception cref="COMException">The stream could not be created.</exception>
		/// <returns></returns>
		public IStream CreateProcedureStream()
		{
			if (_procedures.Count > 0) {

                // Layout: CLSID followed by Count * 16 bytes. For example, 3 procedures with a
                // 16-byte CLSID give 16 + 48 = 64 bytes.
                IntPtr baseAddress = Marshal.AllocHGlobal((int)(_procedures.Count * Procedure.MaxProcedureLength + Procedure.SizeofInterpreterCLSID));
                IntPtr pos = new IntPtr(baseAddress.ToInt64());

                // Only the first procedure's interpreter class is written; the others are assumed
                // to match.
                Marshal.Copy(((Procedure)_procedures[0]).InterpreterClass.ToByteArray(), 0, pos, (int) Procedure.SizeofInterpreterCLSID);
                long startOffset = pos.ToInt64() + (int) Procedure.SizeofInterpreterCLSID;
                for (int i = 0; i < _procedures.Count; i++)
                {
                    Procedure procedure = (Procedure) _procedures[i];
                    IntPtr next = new IntPtr(startOffset + i * Procedure.MaxProcedureLength);
                    Marshal.Copy(procedure.ProcedureData, 0, next, (int)Procedure.MaxProcedureLength);
                }

                IStream inputStream = null;

                // With bDeleteOnRelease set to true, the stream frees the HGLOBAL when it is
                // released. The block is freed here only if creation failed.
                // Ole32 is not there off Windows: the stand-in stream copies the block (and frees it).
                int hr = HGlobalStream.CreateStreamOnHGlobal(baseAddress, (int)(_procedures.Count * Procedure.MaxProcedureLength + Procedure.SizeofInterpreterCLSID), true, out inputStream);
                if (hr != 0)
                {
                    Marshal.FreeHGlobal(baseAddress);
                    Marshal.ThrowExceptionForHR(hr); // Convert HR to exception
                }
                return inputStream;
			}

			// With no procedures there is no stream at all, not an empty one.
			return null;
		}

		/// <summary>
		/// Finds the relevant procedure that needs patching and updates the manufacturer.
		/// </summary>
		/// <param name="DeviceManuf"></param>
		public void PatchManufacturer(uint DeviceManuf) {
			
			IEnumerator enumerator = _procedures.GetEnumerator();
			while (enumerator.MoveNext()) {
				Procedure proc = (Procedure) enumerator.Current;
				if ((proc.ProcedureData[0] & 0x3) == 0x3 && ((proc.ProcedureData[1] & 0x2) == 0x2)) {
					proc.ProcedureData[6] = (byte)((DeviceManuf >> 8));
					proc.ProcedureData[7] = (byte) DeviceManuf;
				}
			}
		}

		private void ClearProcedures() {
			_procedures.Clear();
		}
		
		private void ClearSegments() {
			// Replaced with a new container rather than cleared, because ImageSegments has no
			// clear method.
			_segments = new ImageSegments();
		}

		public void Dispose() {
			ClearProcedures();
			ClearSegments();
		}

		[DllImport("Ole32.dll")]
		public static extern int CreateStreamOnHGlobal(IntPtr hGlobal, bool bDeleteOnRelease, out IStream stream);

		[DllImport("Ole32.dll")]
		public static extern int GetHGlobalFromStream(IStream stream, out IntPtr hGlobal);

		[DllImport("Ole32.dll")]
		public static extern int GlobalSize(IntPtr hGlobal);

	}
}
