/*
 * Stores, reads and checks per-setting records laid out in raw memory. Each record keeps a 32-bit
 * status word at byte offset 4 and the current value at offset 8. Setters write status and value
 * together, and getters read them back. The checks first require a status, then either search the
 * value in a list bounded by two 32-bit addresses or compare it against an inclusive low/high
 * pair. Composite methods run the base helper on the record's start, then handle the
 * allowed-values part at offset 20 (24 for the size record), so every record passed in must have
 * exactly that layout.
 */
using System.Runtime.InteropServices;
using dp;
using dp.geometry;
using dp.print;
using std;

internal partial class Module1
{
	/// <summary>
	/// Returns true only when the 32-bit status word at offset 4 equals 1; any other stored status,
	/// including 0, gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qeb(bmg* t, uint* currentValue)
	{
		return (byte)((*(int*)((byte*)t + 4) == 1) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes the status to offset 4, then copies the four bytes behind currentValue to offset 8,
	/// so a later qeb call sees the new status; currentValue must point at four readable bytes.
	/// </summary>
	internal unsafe static void qec(bmg* t, PrintSettingStatus status, uint* currentValue)
	{
		*(int*)((byte*)t + 4) = (int)status;
		*(int*)((byte*)t + 8) = *(int*)currentValue;
	}

	/// <summary>
	/// Reads the status word at offset 4 as a PrintSettingStatus, the same slot qei writes.
	/// </summary>
	internal unsafe static PrintSettingStatus qee(bdz* t)
	{
		return *(PrintSettingStatus*)((byte*)t + 4);
	}

	/// <summary>
	/// Reads the margin value at offset 8, the slot qei fills from currentValue.
	/// </summary>
	internal unsafe static RollPaperTopMargin qef(bdz* t)
	{
		return *(RollPaperTopMargin*)((byte*)t + 8);
	}

	/// <summary>
	/// Same status test as qeb, on this record type: true only if the word at offset 4 is 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qeh(bdz* t, RollPaperTopMargin* currentValue)
	{
		return (byte)((*(int*)((byte*)t + 4) == 1) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Status and value are two separate 32-bit stores; the enum value is copied through an int, so
	/// its raw bits are kept as they are.
	/// </summary>
	internal unsafe static void qei(bdz* t, PrintSettingStatus status, RollPaperTopMargin* currentValue)
	{
		*(int*)((byte*)t + 4) = (int)status;
		*(int*)((byte*)t + 8) = *(int*)currentValue;
	}

	internal unsafe static PrintSettingStatus qej(azk* t)
	{
		return *(PrintSettingStatus*)((byte*)t + 4);
	}

	/// <summary>
	/// The boolean is kept as one byte at offset 8, and any nonzero byte reads as true, so a stored
	/// byte of 2 still yields true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qek(azk* t)
	{
		return *((byte*)t + 8) != 0;
	}

	/// <summary>
	/// Status-only test; qhs calls it before checking the allowed values at offset 20.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qem(azk* t, bool* currentValue)
	{
		return (byte)((*(int*)((byte*)t + 4) == 1) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Only one byte is copied for the value, which matches qek reading that single byte back; the
	/// three bytes after it are left as they were.
	/// </summary>
	internal unsafe static void qen(azk* t, PrintSettingStatus status, bool* currentValue)
	{
		*(int*)((byte*)t + 4) = (int)status;
		*((byte*)t + 8) = *(byte*)currentValue;
	}

	/// <summary>
	/// PrintHeadWay records use the same layout as the other enum records: status at 4, value at 8.
	/// </summary>
	internal unsafe static PrintSettingStatus qep(bew* t)
	{
		return *(PrintSettingStatus*)((byte*)t + 4);
	}

	internal unsafe static PrintHeadWay qeq(bew* t)
	{
		return *(PrintHeadWay*)((byte*)t + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qes(bew* t, PrintHeadWay* currentValue)
	{
		return (byte)((*(int*)((byte*)t + 4) == 1) ? 1 : 0) != 0;
	}

	internal unsafe static void qet(bew* t, PrintSettingStatus status, PrintHeadWay* currentValue)
	{
		*(int*)((byte*)t + 4) = (int)status;
		*(int*)((byte*)t + 8) = *(int*)currentValue;
	}

	internal unsafe static PrintSettingStatus qev(bcu* t)
	{
		return *(PrintSettingStatus*)((byte*)t + 4);
	}

	internal unsafe static BitDepthPrinting qew(bcu* t)
	{
		return *(BitDepthPrinting*)((byte*)t + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qey(bcu* t, BitDepthPrinting* currentValue)
	{
		return (byte)((*(int*)((byte*)t + 4) == 1) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes status then value, matching the offsets that qev and qew read.
	/// </summary>
	internal unsafe static void qez(bcu* t, PrintSettingStatus status, BitDepthPrinting* currentValue)
	{
		*(int*)((byte*)t + 4) = (int)status;
		*(int*)((byte*)t + 8) = *(int*)currentValue;
	}

	/// <summary>
	/// Returns true only when both statuses are Valid and the value behind oldValue occurs in the
	/// list whose start and end addresses are the 32-bit words at offsets 0 and 4 of newValues. The
	/// end address is one past the last element. Elements are compared as raw 32-bit ints. Example:
	/// with list {3,5,7}, value 5 matches on the second element, while value 4 walks past 7,
	/// reaches the end and returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfa(ajx* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, BorderlessPrint* oldValue, ib* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				// The list bounds are read as 32-bit addresses, so this layout holds only where
				// pointers are four bytes wide.
				BorderlessPrint* ptr = (BorderlessPrint*)(*(int*)((byte*)newValues + 0));
				BorderlessPrint* ptr2 = (BorderlessPrint*)(*(int*)((byte*)newValues + 4));
				// Guards the empty list (start equals end), which returns false; without it the
				// loop would read the element at the end address before testing for the end.
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						// A typed pointer step moves one four-byte element, and the end test
						// follows right after the step, so the end address itself is never read.
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same Valid/Valid gate and linear list search as qfa, for Calibration values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfb(akx* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, Calibration* oldValue, mt* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				Calibration* ptr = (Calibration*)(*(int*)((byte*)newValues + 0));
				Calibration* ptr2 = (Calibration*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search as qfa, for ClearCoat values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfc(anm* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, ClearCoat* oldValue, hp* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				ClearCoat* ptr = (ClearCoat*)(*(int*)((byte*)newValues + 0));
				ClearCoat* ptr2 = (ClearCoat*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for PrintColorMode values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfd(ajy* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, PrintColorMode* oldValue, iv* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				PrintColorMode* ptr = (PrintColorMode*)(*(int*)((byte*)newValues + 0));
				PrintColorMode* ptr2 = (PrintColorMode*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for CutSpeed values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfe(asz* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, CutSpeed* oldValue, mq* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				CutSpeed* ptr = (CutSpeed*)(*(int*)((byte*)newValues + 0));
				CutSpeed* ptr2 = (CutSpeed*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for CuttingType values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qff(aum* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, CuttingType* oldValue, mr* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				CuttingType* ptr = (CuttingType*)(*(int*)((byte*)newValues + 0));
				CuttingType* ptr2 = (CuttingType*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for DryingtimeBetweenPages values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfg(ays* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, DryingtimeBetweenPages* oldValue, mv* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				DryingtimeBetweenPages* ptr = (DryingtimeBetweenPages*)(*(int*)((byte*)newValues + 0));
				DryingtimeBetweenPages* ptr2 = (DryingtimeBetweenPages*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for GrayscaleThroughMode values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfh(bal* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, GrayscaleThroughMode* oldValue, azx* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				GrayscaleThroughMode* ptr = (GrayscaleThroughMode*)(*(int*)((byte*)newValues + 0));
				GrayscaleThroughMode* ptr2 = (GrayscaleThroughMode*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Both statuses must be Valid before qhb runs; &amp;&amp; short-circuits, so the
	/// 24-byte-stride search happens only for a Valid/Valid pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfi(ajz* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, bq* oldValue, fh* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid && newStatus == PrintSettingStatus.Valid && qhb(oldValue, newValues))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// A range check rather than a list search: the low and high bounds are 16-bit values at
	/// offsets 4 and 6 of newValues, and both ends are inclusive. Example: bounds 100 and 200
	/// accept 100, 150 and 200, and reject 99 and 201.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfj(bbu* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, ushort* oldValue, ahl* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				// Widening each 16-bit value to uint before comparing keeps the test unsigned
				// throughout.
				if ((uint)(*(ushort*)((byte*)newValues + 4)) <= (uint)*oldValue && (uint)*oldValue <= (uint)(*(ushort*)((byte*)newValues + 6)))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for JobExecutionMode values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfk(bcn* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, JobExecutionMode* oldValue, na* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				JobExecutionMode* ptr = (JobExecutionMode*)(*(int*)((byte*)newValues + 0));
				JobExecutionMode* ptr2 = (JobExecutionMode*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for JobExecutionTiming values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfl(bcs* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, JobExecutionTiming* oldValue, mz* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				JobExecutionTiming* ptr = (JobExecutionTiming*)(*(int*)((byte*)newValues + 0));
				JobExecutionTiming* ptr2 = (JobExecutionTiming*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same Valid/Valid gate; the membership test is delegated to rjs with a StringSetableValue
	/// argument.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfm(ajz* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, bq* oldValue, StringSetableValue* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid && newStatus == PrintSettingStatus.Valid && rjs(oldValue, newValues))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for MediaCenter values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfn(ben* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, MediaCenter* oldValue, mo* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				MediaCenter* ptr = (MediaCenter*)(*(int*)((byte*)newValues + 0));
				MediaCenter* ptr2 = (MediaCenter*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for PaperSave values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfo(bei* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, PaperSave* oldValue, mp* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				PaperSave* ptr = (PaperSave*)(*(int*)((byte*)newValues + 0));
				PaperSave* ptr2 = (PaperSave*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same Valid/Valid gate, with the value checked by rjs against a SizeRange.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfp(bdc* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, pq* oldValue, SizeRange* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid && newStatus == PrintSettingStatus.Valid && rjs(oldValue, newValues))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for PrintColorModeIntent values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfq(bdi* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, PrintColorModeIntent* oldValue, pm* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				PrintColorModeIntent* ptr = (PrintColorModeIntent*)(*(int*)((byte*)newValues + 0));
				PrintColorModeIntent* ptr2 = (PrintColorModeIntent*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for PrintPurpose values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfr(aka* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, PrintPurpose* oldValue, hl* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				PrintPurpose* ptr = (PrintPurpose*)(*(int*)((byte*)newValues + 0));
				PrintPurpose* ptr2 = (PrintPurpose*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for PrintQuality values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfs(akb* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, PrintQuality* oldValue, hn* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				PrintQuality* ptr = (PrintQuality*)(*(int*)((byte*)newValues + 0));
				PrintQuality* ptr2 = (PrintQuality*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for RollMediaWidth values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qft(bso* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, RollMediaWidth* oldValue, ng* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				RollMediaWidth* ptr = (RollMediaWidth*)(*(int*)((byte*)newValues + 0));
				RollMediaWidth* ptr2 = (RollMediaWidth*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for RollPaperTopMargin values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfu(bdz* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, RollPaperTopMargin* oldValue, ms* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				RollPaperTopMargin* ptr = (RollPaperTopMargin*)(*(int*)((byte*)newValues + 0));
				RollPaperTopMargin* ptr2 = (RollPaperTopMargin*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for DryingtimeBetweenScans values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfv(azh* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, DryingtimeBetweenScans* oldValue, mu* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				DryingtimeBetweenScans* ptr = (DryingtimeBetweenScans*)(*(int*)((byte*)newValues + 0));
				DryingtimeBetweenScans* ptr2 = (DryingtimeBetweenScans*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Inclusive range test on a 32-bit value, with bounds at offsets 4 and 8 of newValues. All
	/// three are compared as unsigned, so a stored int of -1 counts as 4294967295 and passes only
	/// if the upper bound is that large.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfw(bdc* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, uint* oldValue, mg* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				int num = *(int*)oldValue;
				if ((uint)(*(int*)((byte*)newValues + 4)) <= (uint)num && (uint)num <= (uint)(*(int*)((byte*)newValues + 8)))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same Valid/Valid gate; the boolean value is checked by qhc.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfx(azk* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, bool* oldValue, azi* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid && newStatus == PrintSettingStatus.Valid && qhc(oldValue, newValues))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same gate and list search, for PrintHeadWay values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qfy(bew* t, PrintSettingStatus oldStatus, PrintSettingStatus newStatus, PrintHeadWay* oldValue, mn* newValues)
	{
		if (oldStatus == PrintSettingStatus.Valid)
		{
			if (newStatus == PrintSettingStatus.Valid)
			{
				PrintHeadWay* ptr = (PrintHeadWay*)(*(int*)((byte*)newValues + 0));
				PrintHeadWay* ptr2 = (PrintHeadWay*)(*(int*)((byte*)newValues + 4));
				if (ptr != ptr2)
				{
					int num = *(int*)oldValue;
					while (num != *(int*)ptr)
					{
						ptr = ptr + 1;
						if (ptr == ptr2)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Reads the 32-bit word at offset 16 and passes it to lgh only when it is nonzero, so a zero
	/// field leads to no call.
	/// </summary>
	internal unsafe static void qgv(bso* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 16));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// Same offset-16 read and zero check as qgv, on a bmg record.
	/// </summary>
	internal unsafe static void qgx(bmg* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 16));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// Linear search for value in the sequence whose begin and end addresses are the 32-bit words
	/// at offsets 0 and 4 of values. Each element is compared with gng, and the search returns true
	/// at the first element gng accepts. An empty sequence, or reaching the end, gives false.
	/// Example: three elements span 72 bytes, and the addresses tried are begin, begin+24 and
	/// begin+48.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qhb(bq* value, fh* values)
	{
		bq* item = (bq*)(*(int*)((byte*)values + 0));
		bq* end = (bq*)(*(int*)((byte*)values + 4));
		if (item != end)
		{
			while (!gng(value, item))
			{
				// The step is added in bytes because each element occupies 24 bytes, and it must
				// land exactly on the end address for the loop to stop.
				item = (bq*)((byte*)item + 24);
				if (item == end)
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Fills the base part at the record's start through qec, then passes the part at offset 20 and
	/// the capabilities to qhg, so the base part must end before byte 20.
	/// </summary>
	internal unsafe static void qhf(bsy* t, PrintSettingStatus status, uint* currentValue, bmo* capabilities)
	{
		qec((bmg*)(byte*)t, status, currentValue);
		qhg((bmp*)((byte*)t + 20), (bmp*)capabilities);
	}

	/// <summary>
	/// Assigns from _Right into t unless both are the same object. It passes qhk the two 32-bit
	/// words at offsets 0 and 4 of _Right with a forward iterator tag, and returns t so assignments
	/// can be chained.
	/// </summary>
	internal unsafe static bmq* qhh(bmq* t, bmq* _Right)
	{
		if (t != _Right)
		{
			std.forward_iterator_tag tag = default(std.forward_iterator_tag);
			qhk(t, *(int*)((byte*)_Right + 0), *(int*)((byte*)_Right + 4), tag);
		}
		return t;
	}

	/// <summary>
	/// Forwards every argument to qhn with default tag and unused-parameter values, which picks the
	/// overload for those tag types, and returns qhn's result unchanged.
	/// </summary>
	internal unsafe static bmx* qhm(bmx* _First, bmx* _Last, bmx* _Dest, bmy* _Al)
	{
		_Unused_parameter unused = default(_Unused_parameter);
		_General_ptr_iterator_tag tag = default(_General_ptr_iterator_tag);
		return qhn(_First, _Last, _Dest, _Al, tag, unused);
	}

	/// <summary>
	/// A size record is valid only if qcl accepts the base part at offset 0 first; rjs then checks
	/// the value against the SizeRange at offset 24. A failed first check returns false without
	/// reaching rjs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qhp(bll* t, pq* currentValue)
	{
		if (!qcl((bdc*)(byte*)t, currentValue))
		{
			return false;
		}
		return rjs(currentValue, (SizeRange*)((byte*)t + 24));
	}

	/// <summary>
	/// Stores status and value through qcm, then the allowed SizeRange through ons at offset 24,
	/// the same offset qhp reads.
	/// </summary>
	internal unsafe static void qhq(bll* t, PrintSettingStatus status, pq* currentValue, SizeRange* values)
	{
		qcm((bdc*)(byte*)t, status, currentValue);
		ons((SizeRange*)((byte*)t + 24), values);
	}

	/// <summary>
	/// Status test through qem first, then qhc checks the value against the allowed part at offset
	/// 20.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qhs(azj* t, bool* currentValue)
	{
		if (!qem((azk*)(byte*)t, currentValue))
		{
			return false;
		}
		return qhc(currentValue, (azi*)((byte*)t + 20));
	}

	/// <summary>
	/// Writes the base part through qen, then copies the allowed values into offset 20 with qko,
	/// the offset qhs reads.
	/// </summary>
	internal unsafe static void qht(azj* t, PrintSettingStatus status, bool* currentValue, azi* values)
	{
		qen((azk*)(byte*)t, status, currentValue);
		qko((azi*)((byte*)t + 20), values);
	}

	/// <summary>
	/// First requires pza to accept the base part, then searches the BorderlessPrint list whose
	/// begin and end addresses sit at offsets 20 and 24 of the record. An empty list or a value not
	/// found gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qhv(bdd* t, BorderlessPrint* currentValue)
	{
		if (!pza((ajx*)(byte*)t, currentValue))
		{
			return false;
		}
		BorderlessPrint* ptr = (BorderlessPrint*)(*(int*)((byte*)t + 20));
		// Offset 20 + 4 holds the end address, one past the last element, which the loop never
		// reads.
		BorderlessPrint* ptr2 = (BorderlessPrint*)(*(int*)((byte*)t + 20 + 4));
		if (ptr != ptr2)
		{
			int num = *(int*)currentValue;
			while (num != *(int*)ptr)
			{
				ptr = ptr + 1;
				if (ptr == ptr2)
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Writes status and value through pzb, then the allowed list at offset 20 through kpp, the
	/// offset qhv searches.
	/// </summary>
	internal unsafe static void qhw(bdd* t, PrintSettingStatus status, BorderlessPrint* currentValue, ib* values)
	{
		pzb((ajx*)(byte*)t, status, currentValue);
		kpp((ib*)((byte*)t + 20), values);
	}

	/// <summary>
	/// After qbc accepts the status, checks the value against the inclusive 16-bit bounds at
	/// offsets 24 and 26, the positions qhz writes. Example: bounds 10 and 20 with value 20 give
	/// true, and value 21 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool qhy(bbt* t, ushort* currentValue)
	{
		if (!qbc((bbu*)(byte*)t, currentValue))
		{
			return false;
		}
		ushort num = (*(ushort*)((byte*)t + 20 + 4));
		ushort num2 = (*(ushort*)((byte*)t + 20 + 6));
		ushort num3 = *currentValue;
		return (uint)num <= (uint)num3 && (uint)num3 <= (uint)num2;
	}

	/// <summary>
	/// Stores status and value through qbd, then copies only the two 16-bit bounds at offsets 4 and
	/// 6 of values into the record's part at offset 20. The copy is skipped when values already
	/// points at that part.
	/// </summary>
	internal unsafe static void qhz(bbt* t, PrintSettingStatus status, ushort* currentValue, ahl* values)
	{
		qbd((bbu*)(byte*)t, status, currentValue);
		ahl* ptr = (ahl*)((byte*)t + 20);
		if (ptr != values)
		{
			*(ushort*)((byte*)ptr + 4) = (*(ushort*)((byte*)values + 4));
			*(ushort*)((byte*)ptr + 6) = (*(ushort*)((byte*)values + 6));
		}
	}
}
