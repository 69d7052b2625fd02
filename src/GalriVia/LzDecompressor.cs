using System;
using System.IO;

namespace GalriVia

{
	/// <summary>
	/// Reads a stream that may be XOR-scrambled and LZ-packed; a Flush call parses the header and
	/// sets up the state that later Read calls use.
	/// </summary>
	class LzDecompressor
	{
		private const int DefaultXorKey  = 154;
		private const int TableSize  = 4096;
		private const int DefaultWindowSize  = 2048;
		private const int ReservedBits  = 16;
		private const int DefaultLengthShift  = 11;
		private const int BufferSize  = 32760;

		private int tablePos;
		private int reservedPos;

		unsafe private static void memset(byte *ptr, byte c, int count)
		{
			while(count-->0) *ptr++ = c;
		}
		/// <summary>
		/// XOR undoes itself, so this same routine both scrambles and descrambles.
		/// </summary>
		unsafe private static void encrypt_compress_buff(byte *ptr, int count)
		{
			while(count-->0) *ptr++ ^= xorKey;
		}
		/// <summary>
		/// Returns the bytes actually read, which can be fewer than count at end of stream; only
		/// those bytes are written through ptr.
		/// </summary>
		unsafe private static int read_in_buff(
			byte *ptr, 
			int count,
			BinaryReader reader)
		{
			byte [] inbuff = reader.ReadBytes(count);
			int nr = inbuff.Length;
			int n = nr;
			fixed(byte *pb = inbuff)
			{
				byte *cp = pb;
				while(n-->0) *ptr++ = (byte)(*cp++ ^ xorKey);
			}
			return nr;
		}
		public enum DecompressMode
		{
			Flush = 0,
			Read = 1,
			Prefetch = 2,
			End = 3
		};
		private byte [] tableSeed = 
		{
			80,
			82,
			69,
			86,
			73,
			69,
			87
		};
		private short maxRunLength = -1;
		private byte [] inBuffer;
		private byte [] outBuffer;
		private byte [] table;
		private int i;
		private int inCount;
		private int buff_bytes;
		unsafe public int Decompress2(
			BinaryReader fptr,
			byte [] data,
			int in_bytes,
			DecompressMode mode)
		{
			// The cap leaves headroom in the buffers: 32760 - 30712 = 2048 bytes for top-up reads
			// past the requested count.
			if(in_bytes > 30712) in_bytes = 30712;
			if(mode == DecompressMode.Flush)
			{
				int cindex = 6;
				fixed(byte *cptr = data)
				{
					// The header needs 6 bytes, so a short input is filled up from the stream.
					if(in_bytes < 0 + 6)
					{
						fptr.ReadBytes 
							(0+6-in_bytes).CopyTo(data, in_bytes);
						in_bytes = 0+6;
					}
					// A raw signature of 1 means the header is not scrambled, so key 0 makes the
					// XOR do nothing; otherwise key 154 is applied and the signature is read
					// again.
					ushort wsignature = *(ushort *)cptr;
					if(wsignature == 1) xorKey = 0;
					else xorKey = (byte)DefaultXorKey;
					encrypt_compress_buff(cptr, 0+6);
					wsignature = *(ushort *)cptr;
					if(wsignature == 1)
					{
						standardFormat = true;
						windowSize = *(short *)(cptr + 2);
						maxRunLength = *(short *)(cptr + 2+2);
						// Bits of a 16-bit token above lengthShift give the length and the bits
						// below give the offset; with window 2048 the shift is 11, the offset mask
						// is 0x7FF and lengths run 1..32.
						lengthShift = 9;
						if(windowSize == 128) lengthShift = 8;
						if(windowSize == 1024) lengthShift = 10;
						if(windowSize == DefaultWindowSize) lengthShift = DefaultLengthShift;
						if(windowSize == TableSize) lengthShift = 12;
					}
					// A zero window marks the extended header: the run field holds the header
					// length (at least 6), and window, run, shift and key follow at offsets 6, 8,
					// 10 and 12.
					if(windowSize == 0)
					{
						cindex = maxRunLength;
						if(cindex < 0+6 || cindex > data.Length || data.Length < 2+12)
							throw new InvalidDataException("Invalid compressed file header.");
						standardFormat = false;
						encrypt_compress_buff(cptr + 0+6, cindex-(0+6));
						windowSize = (short)*(ushort *)(cptr + 2+4);
						maxRunLength = (short)*(ushort *)(cptr + 2+6);
						lengthShift = (short)*(ushort *)(cptr + 2+8);
						xorKey = (byte)*(ushort *)(cptr + 2+10);
					}
					// Any other signature means the data is stored as is; -1 sends Read to a plain
					// copy.
					if(wsignature != 1) maxRunLength = -1;	// not compressed
					if(maxRunLength > 0)
					{
						// The window may not exceed the 4096-byte table, so masked offsets stay
						// inside it.
						if(windowSize <= 0 || windowSize > TableSize)
							throw new InvalidDataException("Invalid compressed file header.");
						table = new byte[TableSize];
						// The table starts with the seed bytes and writes begin after them; packed
						// data depends on this exact starting content.
						tableSeed.CopyTo(table, 0);
						tablePos = tableSeed.Length;
						inBuffer = new byte[BufferSize];
						outBuffer = new byte[BufferSize];
						buff_bytes = 0;
						inCount = 0;
						i = 0;
						// Bytes after the header that are already in data are descrambled into
						// inBuffer and used before reading more.
						if(in_bytes > cindex && data != null)
						{
							fixed(byte *buffptr = inBuffer)
							{
								System.Buffer.BlockCopy(
									data,
									cindex,
									inBuffer,
									0,
									inCount = in_bytes - cindex
									);
								encrypt_compress_buff(buffptr, inCount);
							}
						}
					}
				}
				return(0);
			}
			if(maxRunLength < 0)
			{
				if(fptr == null || data == null) return(0);
				byte [] buff  = fptr.ReadBytes(in_bytes);
				buff.CopyTo(data, 0);
				return buff.Length;
			}
			if(mode == DecompressMode.End) return(0);
			// Decompress //
			fixed(byte *buffptr = inBuffer)
			{
				fixed(byte *decodeptr = outBuffer )
				{
					fixed(byte * tableptr = table )
					{
						for(;;)
						{
							if(i >= inCount)
							{
								inCount = read_in_buff(buffptr, in_bytes/2, fptr);
								i = 0;
								if(inCount == 0 )	// nothing more to de-code
								{
									if (buff_bytes > 0)
									{
										in_bytes = buff_bytes;
										buff_bytes = 0;
										System.Buffer.BlockCopy(outBuffer, 
											0,
											data,
											0,
											in_bytes);
										return(in_bytes);
									}
									else{
										return(0);
									}
								}
							}
							while(i < inCount)
							{
								// Output beyond the requested count stays in outBuffer, moved to
								// the front for the next call.
								if(buff_bytes > in_bytes)
								{
									System.Buffer.BlockCopy(outBuffer, 0, data, 0, in_bytes);
									buff_bytes -= in_bytes;
									System.Buffer.BlockCopy(outBuffer, in_bytes,
										outBuffer,
										0,
										buff_bytes);
									return(in_bytes);
								}
								byte by = inBuffer[i];
								if(inCount - i < 0+2)
								{
									read_in_buff(buffptr + inCount, 1, fptr);
									inCount++;
								}
								// High bit set: a literal run of the low 7 bits (0..127) bytes
								// follows the token byte.
								if((by & 128) != 0)	// uncompressed bytes
								{
									int n;
									by -= 128;
									if(inCount - i < by + 1)
									{
										read_in_buff(buffptr + inCount, 
											by - (inCount - i) + 1, 
											fptr);
									}
									// Literal bytes are also written to the table, which wraps to
									// 0 before reaching the window end.
									while(tablePos + by >= windowSize )
									{
										n = windowSize - tablePos - 1;
										if(n > 0)	// need to split in table
										{
											System.Buffer.BlockCopy(inBuffer, i+1,
												table, tablePos,
												n);
											System.Buffer.BlockCopy(inBuffer, i+1,
												outBuffer, 
												buff_bytes,
												n);
											buff_bytes += n;
										}
										tablePos = 0;
										by -= (byte)n;
										i += n;
									}
									if(by > 0)
									{
										System.Buffer.BlockCopy(inBuffer, i+1,
											table, tablePos,
											by);
										System.Buffer.BlockCopy(inBuffer, i+1,
											outBuffer,
											buff_bytes,
											by);
										buff_bytes += by;
									}
									tablePos += by;
									i += by + 1;
								}
								else
								{
									ushort index;

									index = (ushort)((inBuffer[i] << 8) + inBuffer[i+1]);
									by = (byte)((index >> lengthShift) + 1);
									ushort offset = (ushort)(index & ((ushort)(windowSize - 1)));
									// Length 1 marks a fill: the offset field is the repeat count
									// and the third byte is the value.
									if(by == 1)
									{
										if(inCount - i < 0+3) read_in_buff(buffptr + inCount, 0+3-(inCount - i), fptr);
										// The fill goes into the table only when it fits; the
										// output always gets it.
										if(offset <= maxRunLength && tablePos + offset < windowSize)
										{
											memset(tableptr+tablePos, inBuffer[i+2], offset);
											tablePos += offset;
										}
										if(buff_bytes + offset > outBuffer.Length)
											throw new InvalidDataException("Invalid compressed file data.");
										memset(decodeptr+buff_bytes, inBuffer[i+2], offset);
										buff_bytes += offset;
										i += 3;
									}
									else
									{
										if(inCount - i < 0+2) read_in_buff(buffptr + inCount, 1, fptr);
										// In the extended format, length 2 means the next byte
										// holds the real length.
										if(by == 2 && !standardFormat)
										{
											if(inCount - i < 3) read_in_buff(buffptr + inCount, 1, fptr);
											++i;
											by = inBuffer[i+1];
										}
										System.Buffer.BlockCopy(table, offset,
											outBuffer,
											buff_bytes,
											by);
										buff_bytes += by;
										// A copy that would reach the window end is written at
										// table position 0 instead.
										if(tablePos + by + 1 >= windowSize ) tablePos = 0;
										System.Buffer.BlockCopy(table, offset,
											table, tablePos,
											by);
										tablePos += by;
										i += 2;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// These are static, so a Flush on one instance changes format, window, shift and key for
		/// every instance.
		/// </summary>
		private static bool standardFormat = true;
		private static short windowSize = DefaultWindowSize;
		private static short lengthShift = DefaultLengthShift;
		private static byte xorKey = DefaultXorKey;

		private int readCount;
		private int readPos;
		private byte [] readBuffer;
		static StreamWriter logWriter;

		/// <summary>
		/// Reads n bytes, or in text mode one line without its '\n' and trailing '\r'; text mode
		/// writes up to two NUL bytes past the copied data, so vbuff needs n + 2 bytes. Returns 1
		/// when data was read, 0 at end.
		/// </summary>
		unsafe public int BReadFile(
			byte []	 vbuff,
			int n,
			BinaryReader fptr,
			bool text_mode)
		{
			int k = 0;
			fixed(byte *vptr = vbuff)
			{
				if(readBuffer == null)
				{
					if(fptr == null)
					{
						if(CircuitFileIO._f1a30_ == 3) Decompress2(fptr,
							readBuffer,
							0,
							DecompressMode.End);
						return 0;
					}
					readBuffer = new byte[BufferSize];
				}
				if(fptr == null)
				{
					readPos = readCount = 0;
					if(CircuitFileIO._f1a30_ == 3) Decompress2(fptr,
						readBuffer,
						0,
						DecompressMode.End);
					return 0;
				}
				// A null vbuff switches to compressed reading: unread buffered bytes become the
				// start of the header, and the flag is set to 3.
				if(vbuff == null)
				{
					// At least 6 bytes so the header parse has room.
					byte [] ouff = new byte[Math.Max(readCount - readPos, 0+6)];
					System.Buffer.BlockCopy(readBuffer,
						readPos,
						ouff,
						0,
						readCount - readPos);
					Decompress2(fptr,
						ouff,
						readCount - readPos,
						DecompressMode.Flush);
					System.Buffer.BlockCopy(ouff,
						0,
						readBuffer,
						readPos,
						readCount - readPos);
					readPos = readCount = 0;
					CircuitFileIO._f1a30_ = 3;	// forces call through Decompress2()
					return 0;
				}
				if(readPos >= readCount)
				{
					readCount = Decompress2(fptr,
						readBuffer,
						text_mode ? TableSize : n,
						DecompressMode.Read);
					readPos	= 0;
				}
				if(readCount < 1)
				{
					if(text_mode)
					{
						vptr[k] = vptr[k+1] = (byte)'\0';
					}
					return 0;
				}
				while((k < n) &&
					(!text_mode || readBuffer[readPos] != '\n'))
				{
					vptr[k++] = readBuffer[readPos++];
					if(readPos >= readCount)
					{
						readCount = Decompress2(fptr,
							readBuffer,
							16000,
							DecompressMode.Read);
						readPos = 0;
						if(readCount < 1)
						{
							if(text_mode) 
							{
								vptr[k] = vptr[k+1] = (byte)'\0';
							}
							if(text_mode)
							{
								if(CircuitFileIO._f1a30_ == 3) return 1;
								if(CircuitFileIO._f1a30_ == 2)
								{
									if(CircuitFileIO._f1a32_(vbuff) != null)
									{
										return(1);
									}
									else{
										return(0);
									}
								}
								if(CircuitFileIO._f1a30_ != 1) continue;
							}
							return(1);
						}
					}
				}
				if(text_mode)
				{
					if(k > 1 && vptr[k-2] == '\r') vptr[k-2] = (byte)'\0';
					if(k > 0 && vptr[k-1] == '\r') vptr[k-1] = (byte)'\0';
					vptr[k] = (byte)'\0';
				}
				// Step past the '\n' only when the loop stopped on it rather than on the count.
				if(k < n) readPos++;
				if(text_mode)
				{
					if(CircuitFileIO._f1a30_ == 3) return 1;
					if(CircuitFileIO._f1a30_ == 2)
					{
						if(CircuitFileIO._f1a32_(vbuff) != null)
						{
							return(1);
						}
						else{
							return(0);
						}
					}
					if(CircuitFileIO._f1a30_ != 1) return(0);
				}
				return(1);
			}
		}
	}
}
