/*
 * Reads an image bundle through a read-only memory mapping and keeps a table of 408-byte name
 * records that become System.Drawing images. Each record holds a NUL-terminated UTF-16 name, an
 * offset at byte 400 and a size at byte 404. A nonzero size points into the mapping past
 * m_ImagesOffset; size zero means a file under m_Path. AddNewImage fills records, GetImageNames
 * and FindByMask read them, and Destroy releases everything.
 */
namespace Win
{
	public unsafe partial class ChLogosBase : System.IDisposable
	{
		private void* m_hFile;

		private void* m_hMapFile;

		private sbyte* m_pMapBuffer;

		private int m_MapBufferSize;

		private int m_ImagesOffset;

		private string m_Path;

		/// <summary>
		/// Records are walked by a 408-byte stride, and m_NamesCount bounds every loop over them.
		/// </summary>
		private TChLogosBaseItem* m_pNames;

		private int m_NamesCount;

		public ChLogosBase()
		{
			m_pMapBuffer = null;
			m_MapBufferSize = 0;
			m_hFile = null;
			m_hMapFile = null;
			m_pNames = null;
			m_NamesCount = 0;
		}

		private void DestroyResources()
		{
			Destroy();
		}

		private bool InitMapping(char* name)
		{
			// Opens an existing file for reading with read sharing; an invalid handle clears
			// m_hFile and fails before any mapping.
			m_hFile = Module1.CreateFileW(name, 2147483648u, 1u, null, 3u, 0u, null);
			void* num = m_hFile;
			if (num == (void*)-1)
			{
				num = (m_hFile = null);
				return false;
			}
			uint fileSize = Module1.GetFileSize(num, null);
			m_MapBufferSize = (int)fileSize;
			// Files under 17 bytes are rejected, though m_MapBufferSize already holds their size.
			if (fileSize < 17)
			{
				return false;
			}
			m_hMapFile = Module1.CreateFileMappingW(m_hFile, null, 2u, 0u, fileSize, null);
			void* num2 = m_hMapFile;
			if (num2 == null)
			{
				Module1.CloseHandle(m_hFile);
				m_hFile = null;
				return false;
			}
			sbyte* ptr = (sbyte*)Module1.MapViewOfFile(num2, 4u, 0u, 0u, (uint)m_MapBufferSize);
			m_pMapBuffer = ptr;
			return ptr != null;
		}

		/// <summary>
		/// Counts '@' characters in the first len chars, so "a@b@c" gives 2 and a len of zero gives
		/// 0.
		/// </summary>
		private int CalcSplitParts(char* s, int len)
		{
			int num = 0;
			if (len > 0)
			{
				while (true)
				{
					if (*(ushort*)s == 64)
					{
						num++;
					}
					len--;
					s++;
					if (len <= 0)
					{
						break;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Writes one record per '@'-separated part at *index, all sharing offset, size and fname;
		/// "x@y" writes "x" and "y" and advances *index by 2.
		/// </summary>
		private void AddNewImage(char* name, int name_len, int offset, int size, char* fname, int* index)
		{
			char* ptr = name + name_len;
			do
			{
				char* ptr2 = name;
				if (name < ptr)
				{
					while (*(ushort*)ptr2 != 64)
					{
						ptr2++;
						if (ptr2 >= ptr)
						{
							break;
						}
					}
				}
				int num = (int)(ptr2 - name);
				// A part of 200 or more chars stops the loop, leaving later parts unwritten.
				if ((uint)(num + 1) > 200u)
				{
					break;
				}
				byte* item = (byte*)m_pNames + *index * 408;
				Module1.memmove((void*)item, (void*)name, (uint)(num * 2));
				*(short*)(item + num * 2) = 0;
				*(int*)(item + 400) = offset;
				*(int*)(item + 404) = size;
				if (fname != null)
				{
					int num2 = num + 1;
					char* ptr3 = fname;
					if (*(short*)ptr3 != 0)
					{
						do
						{
							ptr3++;
						}
						while (*(short*)ptr3 != 0);
					}
					int num3 = (int)(ptr3 - fname) + 1;
					// fname sits right after the name's NUL; if both with terminators would reach
					// 200 chars, the loop stops without advancing *index.
					if ((uint)(num3 + num2) >= 200u)
					{
						break;
					}
					Module1.memmove((void*)(item + num2 * 2), (void*)fname, (uint)(num3 * 2));
				}
				(*index)++;
				name = ptr2 + 1;
			}
			while (name < ptr);
		}

		private System.Drawing.Image CreateImageByIndex(int index)
		{
			byte* ptr = (byte*)m_pNames + index * 408;
			int num = *(int*)(ptr + 404);
			if (num != 0)
			{
				sbyte* ptr2 = m_pMapBuffer;
				if (ptr2 == null)
				{
					return null;
				}
				long start = (long)m_ImagesOffset + *(int*)(ptr + 400);
				// Long arithmetic keeps start plus size from overflowing before the range is
				// checked against the mapping.
				if (num < 0 || start < 0 || start + num > m_MapBufferSize)
				{
					return null;
				}
				System.Drawing.Image result;
				// The image reads its stream for as long as it lives, so it gets a copy of the data
				// that outlives both this call and the mapping.
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(num);
				using (System.IO.UnmanagedMemoryStream unmanagedMemoryStream = new System.IO.UnmanagedMemoryStream((byte*)ptr2 + start, num))
				{
					unmanagedMemoryStream.CopyTo(memoryStream);
					memoryStream.Position = 0;
					result = System.Drawing.Image.FromStream(memoryStream);
				}
				return result;
			}
			// For size zero, skip past the name's NUL to the stored file name, which is loaded
			// relative to m_Path.
			char* ptr3 = (char*)ptr;
			if (*(short*)ptr3 != 0)
			{
				do
				{
					ptr3++;
				}
				while (*(short*)ptr3 != 0);
			}
			uint num2 = (uint)(ptr3 - (char*)ptr);
			return System.Drawing.Image.FromFile(m_Path + new string((char*)ptr + num2 + 1));
		}

		public void Destroy()
		{
			// Each field is reset after release, so a second call releases nothing.
			sbyte* ptr = m_pMapBuffer;
			if (ptr != null)
			{
				Module1.UnmapViewOfFile(ptr);
			}
			m_pMapBuffer = null;
			m_MapBufferSize = 0;
			void* num = m_hMapFile;
			if (num != null)
			{
				Module1.CloseHandle(num);
			}
			void* num2;
			m_hMapFile = (num2 = null);
			num2 = m_hFile;
			if (num2 != null)
			{
				Module1.CloseHandle(num2);
			}
			num2 = (m_hFile = null);
			TChLogosBaseItem* ptr2 = m_pNames;
			if (ptr2 != null)
			{
				Module1.delete(ptr2);
			}
			m_pNames = null;
			m_NamesCount = 0;
		}

		public void GetImageNames(System.Collections.Generic.List<string> l)
		{
			TChLogosBaseItem* ptr = m_pNames;
			for (int i = 0; i < m_NamesCount; i++)
			{
				string item = new string((char*)ptr);
				l.Add(item);
				ptr = (TChLogosBaseItem*)((byte*)ptr + 408);
			}
		}

		private int FindByMask(char* name, bool onlyLocal)
		{
			char* ptr = name;
			if (*(short*)ptr != 0)
			{
				do
				{
					ptr++;
				}
				while (*(short*)ptr != 0);
			}
			uint len = (uint)(ptr - name);
			// Lowercases the caller's buffer in place.
			Module1.CharLowerBuffW(name, len);
			TChLogosBaseItem* ptr2 = m_pNames;
			int result = -1;
			bool b = !onlyLocal;
			for (int i = 0; i < m_NamesCount; i++)
			{
				// With onlyLocal, only size-zero records are tried; the first CompareWithMask
				// match wins and -1 means none.
				if ((b || *(int*)((byte*)ptr2 + 404) == 0) && CompareWithMask((char*)ptr2, name))
				{
					result = i;
					break;
				}
				ptr2 = (TChLogosBaseItem*)((byte*)ptr2 + 408);
			}
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Destroy();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		public static ChLogosBase _m = new ChLogosBase();
	}
}
