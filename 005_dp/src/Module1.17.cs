/*
 * Low-level helpers over raw 32-bit memory layouts: hash-table load checks that pick a larger
 * bucket count, sized allocate and free pairs for element arrays, and a three-way partition,
 * median pick, heap sift and backward move over 36-byte sort elements. It also holds byte-buffer
 * growth and copy steps, and owner-slot reset and destroy routines that tear down an old object
 * only when one is present. Pointers are stored and read as 32-bit ints at fixed offsets, so every
 * layout assumes a 32-bit process. pqs drives one print operation: it prepares the controller with
 * the job and document, then runs a fixed step sequence for each entry of the output order list
 * and stops at the first non-zero Result.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Controls;
using dp;
using dp.print;
using dp.print.ag.__l2;
using dp.print.u.__l7;

internal partial class Module1
{
	/// <summary>
	/// Grows the table when the element count (offset 8) divided by the bucket count (offset 28)
	/// exceeds the max load factor at offset 0. Example: 100 elements over 64 buckets with load
	/// factor 1.0 gives 1.5625 &gt; 1.0, so 64 becomes 512. The new count goes to pen, and phx runs
	/// after it.
	/// </summary>
	internal static unsafe void phf(std.bnz* t)
	{
		uint newBucketCount;
		float maxLoadFactor;
		uint bucketCount;

		maxLoadFactor = *(float*)t;
		bucketCount = (uint)(*(int*)((nint)t + 28));
		// The comparison is strict, so a ratio exactly equal to the limit does not grow the table;
		// the division is done in float, so very large counts are rounded.
		if ((double)maxLoadFactor < (double)(float)((double)(float)(double)(uint)(*(int*)((nint)t + 8)) / (double)(float)(double)bucketCount))
		{
			newBucketCount = bucketCount;
			if (newBucketCount < 512)
			{
				// Small tables grow eightfold, so 256 buckets become 2048; from 512 up the count
				// doubles, and at or above 536870911 it is left unchanged.
				newBucketCount = newBucketCount << 3;
			}
			else if (newBucketCount < 536870911)
			{
				newBucketCount = newBucketCount << 1;
			}
			pen(t, newBucketCount);
			phx(t);
		}
	}

	internal static unsafe void phh(std.bnz* t, std._Not_a_node_tag tag)
	{
	}

	/// <summary>
	/// Same load check and growth rule as phf for this table type, ending with pee and then pib.
	/// </summary>
	internal static unsafe void phj(std.bar* t)
	{
		uint newBucketCount;
		float maxLoadFactor;
		uint bucketCount;

		maxLoadFactor = *(float*)t;
		bucketCount = (uint)(*(int*)((nint)t + 28));
		if ((double)maxLoadFactor < (double)(float)((double)(float)(double)(uint)(*(int*)((nint)t + 8)) / (double)(float)(double)bucketCount))
		{
			newBucketCount = bucketCount;
			if (newBucketCount < 512)
			{
				newBucketCount = newBucketCount << 3;
			}
			else if (newBucketCount < 536870911)
			{
				newBucketCount = newBucketCount << 1;
			}
			pee(t, newBucketCount);
			pib(t);
		}
	}

	internal static unsafe void phm(std.bar* t, std._Not_a_node_tag tag)
	{
	}

	/// <summary>
	/// Same load check and growth rule as phf, ending with peh and then pig.
	/// </summary>
	internal static unsafe void php(std.bmp* t)
	{
		uint newBucketCount;
		float maxLoadFactor;
		uint bucketCount;

		maxLoadFactor = *(float*)t;
		bucketCount = (uint)(*(int*)((nint)t + 28));
		if ((double)maxLoadFactor < (double)(float)((double)(float)(double)(uint)(*(int*)((nint)t + 8)) / (double)(float)(double)bucketCount))
		{
			newBucketCount = bucketCount;
			if (newBucketCount < 512)
			{
				newBucketCount = newBucketCount << 3;
			}
			else if (newBucketCount < 536870911)
			{
				newBucketCount = newBucketCount << 1;
			}
			peh(t, newBucketCount);
			pig(t);
		}
	}

	internal static unsafe void phu(std.bms* t, std._Not_a_node_tag tag)
	{
	}

	internal static unsafe std.bop* pih(std.bor* t, uint _Count)
	{
		uint size;

		size = _Count * 32;
		if (134217727 < _Count)
		{
			size = uint.MaxValue;
		}
		else if (size < 4096)
		{
			if (size != 0)
			{
				return (std.bop*)@new(size);
			}
			return null;
		}
		return (std.bop*)gnf(size);
	}

	/// <summary>
	/// Releases through gnc with the same byte count the allocation used, so _Count must equal the
	/// count given to pih.
	/// </summary>
	internal static unsafe void pii(std.bor* t, std.bop* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 32);
	}

	/// <summary>
	/// Same rule for 12-byte elements; 357913941 is the largest count whose byte size fits in 32
	/// bits.
	/// </summary>
	internal static unsafe std.bbm* pij(std.bbp* t, uint _Count)
	{
		uint size;

		size = _Count * 12;
		if (357913941 < _Count)
		{
			size = uint.MaxValue;
		}
		else if (size < 4096)
		{
			if (size != 0)
			{
				return (std.bbm*)@new(size);
			}
			return null;
		}
		return (std.bbm*)gnf(size);
	}

	/// <summary>
	/// _Count must match the count given to pij.
	/// </summary>
	internal static unsafe void pik(std.bbp* t, std.bbm* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 12);
	}

	/// <summary>
	/// Same rule for 16-byte elements, with 268435455 as the largest count that fits.
	/// </summary>
	internal static unsafe std.bmz* pil(std.bnd* t, uint _Count)
	{
		uint size;

		size = _Count * 16;
		if (268435455 < _Count)
		{
			size = uint.MaxValue;
		}
		else if (size < 4096)
		{
			if (size != 0)
			{
				return (std.bmz*)@new(size);
			}
			return null;
		}
		return (std.bmz*)gnf(size);
	}

	internal static unsafe void pim(std.bnd* t, std.bmz* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 16);
	}

	/// <summary>
	/// Three-way partition of the 36-byte elements in [_First, _Last) around a median-chosen pivot.
	/// Order comes from gtd on each element's leading part. Moving an element swaps its first 24
	/// bytes with hbx and its tail at offset 24 with pjz. On return t holds two 32-bit pointers,
	/// the start and end of the run equal to the pivot, with lesser elements before it and greater
	/// ones after it.
	/// </summary>
	internal static unsafe std.bpc* pir(std.bpc* t, std.bkj* _First, std.bkj* _Last, bnr _Pred)
	{
		std.bkj* pivotFirst;
		std.bkj* pivotLast;
		std.bkj* lessLast;
		std.bkj* greaterFirst;
		std.bkj* mid;
		std.bkj* previous;

		// Middle element by index: 10 elements give index 5, 180 bytes past _First. pjg gets the
		// last element itself, not the end pointer.
		mid = (std.bkj*)((((nint)_Last - (nint)_First) / 36 >> 1) * 36 + (nint)_First);
		pjg(_First, mid, (std.bkj*)((nint)_Last - 36), _Pred);
		pivotFirst = mid;
		pivotLast = (std.bkj*)((nint)mid + 36);
		// Widens the pivot run leftward over neighbours equal to it, where equal means neither gtd
		// order is negative.
		if (_First < mid)
		{
			while (gtd((std.bq*)((nint)pivotFirst - 36), (std.bq*)pivotFirst) >= 0 && gtd((std.bq*)pivotFirst, (std.bq*)((nint)pivotFirst - 36)) >= 0)
			{
				pivotFirst = (std.bkj*)((nint)pivotFirst - 36);
				if (_First >= pivotFirst)
				{
					break;
				}
			}
		}
		// Widens the run rightward in the same way.
		if (pivotLast < _Last)
		{
			while (gtd((std.bq*)pivotLast, (std.bq*)pivotFirst) >= 0 && gtd((std.bq*)pivotFirst, (std.bq*)pivotLast) >= 0)
			{
				pivotLast = (std.bkj*)((nint)pivotLast + 36);
				if (pivotLast >= _Last)
				{
					break;
				}
			}
		}
		greaterFirst = pivotLast;
		lessLast = pivotFirst;
		// Scans outward from both edges of the pivot run. Equal elements are swapped onto the
		// run's edges so the run grows. The right scan stops at an element smaller than the pivot,
		// and the left scan stops at one greater.
		while (true)
		{
			if (greaterFirst < _Last)
			{
				do
				{
					if (gtd((std.bq*)pivotFirst, (std.bq*)greaterFirst) >= 0)
					{
						if (gtd((std.bq*)greaterFirst, (std.bq*)pivotFirst) < 0)
						{
							break;
						}
						if (pivotLast != greaterFirst)
						{
							hbx((std.bq*)pivotLast, (std.bq*)greaterFirst);
							pjz((std.fh*)((nint)pivotLast + 24), (std.fh*)((nint)greaterFirst + 24));
							pivotLast = (std.bkj*)((nint)pivotLast + 36);
						}
						else
						{
							pivotLast = (std.bkj*)((nint)pivotLast + 36);
						}
					}
					greaterFirst = (std.bkj*)((nint)greaterFirst + 36);
				}
				while (greaterFirst < _Last);
			}
			if (_First < lessLast)
			{
				previous = (std.bkj*)((nint)lessLast - 36);
				do
				{
					if (gtd((std.bq*)previous, (std.bq*)pivotFirst) >= 0)
					{
						if (gtd((std.bq*)pivotFirst, (std.bq*)previous) < 0)
						{
							break;
						}
						pivotFirst = (std.bkj*)((nint)pivotFirst - 36);
						if (pivotFirst != previous)
						{
							hbx((std.bq*)pivotFirst, (std.bq*)previous);
							pjz((std.fh*)((nint)pivotFirst + 24), (std.fh*)((nint)previous + 24));
						}
					}
					lessLast = (std.bkj*)((nint)lessLast - 36);
					previous = (std.bkj*)((nint)previous - 36);
				}
				while (_First < lessLast);
			}
			// The left side is done but a smaller element waits at greaterFirst. It goes into the
			// run's first slot, and the run shifts one place right so that element lands on the
			// less side.
			if (lessLast == _First)
			{
				if (greaterFirst == _Last)
				{
					break;
				}
				if (pivotLast != greaterFirst && pivotFirst != pivotLast)
				{
					hbx((std.bq*)pivotFirst, (std.bq*)pivotLast);
					pjz((std.fh*)((nint)pivotFirst + 24), (std.fh*)((nint)pivotLast + 24));
				}
				pivotLast = (std.bkj*)((nint)pivotLast + 36);
				if (pivotFirst != greaterFirst)
				{
					hbx((std.bq*)pivotFirst, (std.bq*)greaterFirst);
					pjz((std.fh*)((nint)pivotFirst + 24), (std.fh*)((nint)greaterFirst + 24));
				}
				pivotFirst = (std.bkj*)((nint)pivotFirst + 36);
				greaterFirst = (std.bkj*)((nint)greaterFirst + 36);
			}
			else if (greaterFirst == _Last)
			{
				// Mirror of the case above: the right side is done and a greater element sits just
				// below lessLast. The run shifts one place left, so that element ends up after it.
				lessLast = (std.bkj*)((nint)lessLast - 36);
				pivotFirst = (std.bkj*)((nint)pivotFirst - 36);
				if (lessLast != pivotFirst)
				{
					hbx((std.bq*)lessLast, (std.bq*)pivotFirst);
					pjz((std.fh*)((nint)lessLast + 24), (std.fh*)((nint)pivotFirst + 24));
				}
				pivotLast = (std.bkj*)((nint)pivotLast - 36);
				if (pivotFirst != pivotLast)
				{
					hbx((std.bq*)pivotFirst, (std.bq*)pivotLast);
					pjz((std.fh*)((nint)pivotFirst + 24), (std.fh*)((nint)pivotLast + 24));
				}
			}
			else
			{
				// Both scans stopped on misplaced elements, so the greater one on the left trades
				// places with the smaller one on the right.
				lessLast = (std.bkj*)((nint)lessLast - 36);
				if (greaterFirst != lessLast)
				{
					hbx((std.bq*)greaterFirst, (std.bq*)lessLast);
					pjz((std.fh*)((nint)greaterFirst + 24), (std.fh*)((nint)lessLast + 24));
				}
				greaterFirst = (std.bkj*)((nint)greaterFirst + 36);
			}
		}
		*(int*)t = (int)pivotFirst;
		*(int*)((nint)t + 4) = (int)pivotLast;
		return t;
	}

	/// <summary>
	/// Forwards the node to pje and returns the caller's result slot _Res.
	/// </summary>
	internal static unsafe std.bnx* piw(std.bmp* t, std.bnx* _Res, std.bnx _Plist)
	{
		std.bnx _Wherenode = _Plist;
		pje(t, _Res, _Wherenode);
		return _Res;
	}

	/// <summary>
	/// Hashes the key's first four bytes with the FNV-1a scheme: start from the offset basis, then
	/// for each byte XOR it in and multiply by the 32-bit prime. Only four bytes are read, so the
	/// key must be at least that long.
	/// </summary>
	internal static unsafe uint pjc(RollMediaWidth* _Keyval)
	{
		return ((((*(byte*)_Keyval ^ 0x811C9DC5) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
	}

	/// <summary>
	/// Same four-byte FNV-1a hash for this key type.
	/// </summary>
	internal static unsafe uint pjd(InputBinType* _Keyval)
	{
		return ((((*(byte*)_Keyval ^ 0x811C9DC5) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
	}

	/// <summary>
	/// Places a median pivot at _Mid; _Last here is the final element, inclusive. Up to 40 gaps it
	/// orders first, mid and last with pjr. Beyond that it takes medians of three spaced triples
	/// near the start, middle and end, then the median of those. Example: 101 elements give count
	/// 100 and step 12, with triples at 0/12/24, mid-12/mid/mid+12 and 76/88/100, and a final pjr
	/// on 12, mid and 88.
	/// </summary>
	internal static unsafe void pjg(std.bkj* _First, std.bkj* _Mid, std.bkj* _Last, bnr _Pred)
	{
		int count;
		std.bkj* lastStep;
		int twoStepBytes;
		int step;
		int stepBytes;

		count = (int)(((nint)_Last - (nint)_First) / 36);
		if (40 < count)
		{
			step = count + 1 >> 3;
			twoStepBytes = (step << 1) * 36;
			stepBytes = step * 36;
			pjr(_First, (std.bkj*)((nint)_First + stepBytes), (std.bkj*)(twoStepBytes + (nint)_First), _Pred);
			pjr((std.bkj*)((nint)_Mid - stepBytes), _Mid, (std.bkj*)(stepBytes + (nint)_Mid), _Pred);
			lastStep = (std.bkj*)((nint)_Last - stepBytes);
			pjr((std.bkj*)((nint)_Last - twoStepBytes), lastStep, _Last, _Pred);
			pjr((std.bkj*)((nint)_First + stepBytes), _Mid, lastStep, _Pred);
		}
		else
		{
			pjr(_First, _Mid, _Last, _Pred);
		}
	}

	/// <summary>
	/// Restores a max-heap of _Bottom elements after the slot at _Hole is vacated. The hole walks
	/// down, taking the larger child each level, and then pjs lifts _Val from where the hole ends.
	/// Moves copy the first 24 bytes with rxz and the tail at offset 24 with hki.
	/// </summary>
	internal static unsafe void pjh(std.bkj* _First, int _Hole, int _Bottom, std.bkj* _Val, bnr _Pred)
	{
		int child;
		int maxNonLeaf;
		nint right;
		std.bkj* source;
		std.bkj* target;
		int top;

		top = _Hole;
		child = _Hole;
		maxNonLeaf = _Bottom + -1 >> 1;
		if (_Hole < maxNonLeaf)
		{
			do
			{
				// Starts from the right child (2*hole+2) and steps to the left one when the right
				// orders below it.
				child = child * 2 + 2;
				right = (nint)_First + child * 36;
				if (gtd((std.bq*)right, (std.bq*)(right - 36)) < 0)
				{
					child += -1;
				}
				source = (std.bkj*)(child * 36 + (nint)_First);
				target = (std.bkj*)(_Hole * 36 + (nint)_First);
				rxz((std.bq*)target, (std.bq*)source);
				hki((std.fh*)((nint)target + 24), (std.fh*)((nint)source + 24));
				_Hole = child;
			}
			while (child < maxNonLeaf);
		}
		// With an even _Bottom the last internal node has only a left child, the final element.
		// Example: _Bottom 6 makes index 5 the lone child of node 2, so it moves up and the hole
		// becomes 5.
		if (child == maxNonLeaf && _Bottom % 2 == 0)
		{
			source = (std.bkj*)((nint)_First + _Bottom * 36 - 36);
			target = (std.bkj*)(_Hole * 36 + (nint)_First);
			rxz((std.bq*)target, (std.bq*)source);
			hki((std.fh*)((nint)target + 24), (std.fh*)((nint)source + 24));
			_Hole = _Bottom + -1;
		}
		// top is the original hole, which limits how far pjs may lift _Val.
		pjs(_First, _Hole, top, _Val, _Pred);
	}

	/// <summary>
	/// Moves [_First, _Last) so that the range ends at _Dest, walking from the back. Copying back
	/// to front keeps an overlapping shift toward higher addresses correct. Returns the new start;
	/// an empty range returns _Dest unchanged.
	/// </summary>
	internal static unsafe std.bkj* pjj(std.bkj* _First, std.bkj* _Last, std.bkj* _Dest)
	{
		std.bkj* target;
		std.bkj* source;
		int offset;

		target = _Dest;
		source = _Last;
		if (_First != _Last)
		{
			offset = (int)((nint)_Last - (nint)_Dest);
			do
			{
				source = (std.bkj*)((nint)source - 36);
				target = (std.bkj*)((nint)target - 36);
				rxz((std.bq*)target, (std.bq*)source);
				// target + offset is the current source, since both pointers walk back in step
				// from _Dest and _Last.
				hki((std.fh*)((nint)target + 24), (std.fh*)((nint)target + offset + 24));
			}
			while (source != _First);
		}
		return target;
	}

	/// <summary>
	/// Orders three elements so first, mid and last ascend under gtd. It fixes first/mid, then
	/// mid/last, and if the new mid is below first it applies pjy to that pair.
	/// </summary>
	internal static unsafe void pjr(std.bkj* _First, std.bkj* _Mid, std.bkj* _Last, bnr _Pred)
	{
		if (gtd((std.bq*)_Mid, (std.bq*)_First) < 0 && _Mid != _First)
		{
			hbx((std.bq*)_Mid, (std.bq*)_First);
			pjz((std.fh*)((nint)_Mid + 24), (std.fh*)((nint)_First + 24));
		}
		if (gtd((std.bq*)_Last, (std.bq*)_Mid) < 0)
		{
			if (_Last != _Mid)
			{
				hbx((std.bq*)_Last, (std.bq*)_Mid);
				pjz((std.fh*)((nint)_Last + 24), (std.fh*)((nint)_Mid + 24));
			}
			if (gtd((std.bq*)_Mid, (std.bq*)_First) < 0)
			{
				pjy(_Mid, _First);
			}
		}
	}

	/// <summary>
	/// Sift-up: while the hole is above _Top and its parent orders below _Val, the parent moves
	/// down into the hole; then _Val fills the final hole. Example: hole 5 checks parent 2, then
	/// parent 0.
	/// </summary>
	internal static unsafe void pjs(std.bkj* _First, int _Hole, int _Top, std.bkj* _Val, bnr _Pred)
	{
		int parent;
		std.bkj* parentItem;
		std.bkj* target;

		parent = _Hole + -1 >> 1;
		if (_Top < _Hole)
		{
			do
			{
				parentItem = (std.bkj*)((nint)_First + parent * 36);
				if (gtd((std.bq*)parentItem, (std.bq*)_Val) >= 0)
				{
					break;
				}
				target = (std.bkj*)(_Hole * 36 + (nint)_First);
				rxz((std.bq*)target, (std.bq*)parentItem);
				hki((std.fh*)((nint)target + 24), (std.fh*)((nint)parentItem + 24));
				_Hole = parent;
				parent = parent + -1 >> 1;
			}
			while (_Top < _Hole);
		}
		target = (std.bkj*)(_Hole * 36 + (nint)_First);
		rxz((std.bq*)target, (std.bq*)_Val);
		hki((std.fh*)((nint)target + 24), (std.fh*)((nint)_Val + 24));
	}

	internal static unsafe void pjw(std.bmv* t, std.bna* _Pnode)
	{
		gnc(_Pnode, 64);
	}

	/// <summary>
	/// Swaps the three 32-bit pointer words at offsets 0, 4 and 8 of two fh objects; swapping an
	/// object with itself is skipped.
	/// </summary>
	internal static unsafe void pjz(std.fh* _Left, std.fh* _Right)
	{
		std.bq* first;
		std.bq* last;
		std.bq* end;

		if (_Left != _Right)
		{
			first = (std.bq*)*(int*)_Left;
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)first;
			last = (std.bq*)*(int*)((nint)_Left + 4);
			*(int*)((nint)_Left + 4) = *(int*)((nint)_Right + 4);
			*(int*)((nint)_Right + 4) = (int)last;
			end = (std.bq*)*(int*)((nint)_Left + 8);
			*(int*)((nint)_Left + 8) = *(int*)((nint)_Right + 8);
			*(int*)((nint)_Right + 8) = (int)end;
		}
	}

	/// <summary>
	/// True only when the words at offsets 4 and 8 both equal 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool pkk(PrintHeadWaySettingData* t)
	{
		if (*(int*)((nint)t + 4) == 1 && *(int*)((nint)t + 8) == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Both words are zeroed before pkm is called, and its result becomes the first word.
	/// </summary>
	internal static unsafe std.bfi* pkl(std.bfi* t, std.bph* _Parg)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)t = (int)pkm(t);
		return t;
	}

	/// <summary>
	/// Same allocation rule for 44-byte elements, with 97612893 as the largest count that fits.
	/// </summary>
	internal static unsafe std.bfs* pkn(std.bgl* t, uint _Count)
	{
		uint size;

		size = _Count * 44;
		if (97612893 < _Count)
		{
			size = uint.MaxValue;
		}
		else if (size < 4096)
		{
			if (size != 0)
			{
				return (std.bfs*)@new(size);
			}
			return null;
		}
		return (std.bfs*)gnf(size);
	}

	internal static unsafe void pko(std.bgl* t, std.bfs* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 44);
	}

	/// <summary>
	/// Frees one 44-byte node.
	/// </summary>
	internal static unsafe void pkr(std.bfi* t, std.bfs* _Pnode)
	{
		gnc(_Pnode, 44);
	}

	/// <summary>
	/// The buffer's byte size is the pointer at offset 32 minus the one at 28. The full size goes
	/// to the pky overload with flag false, while pkz passes true.
	/// </summary>
	internal static unsafe Result pky(PrintJobFile.PrintJobDataFile* t)
	{
		uint size;

		size = (uint)(*(int*)((nint)t + 28 + 4) - *(int*)((nint)t + 28));
		return pky(t, size, false);
	}

	internal static unsafe Result pkz(PrintJobFile.PrintJobDataFile* t)
	{
		uint size;

		size = (uint)(*(int*)((nint)t + 28 + 4) - *(int*)((nint)t + 28));
		return pky(t, size, true);
	}

	/// <summary>
	/// Grows only when the request exceeds the current capacity, which is end-of-storage at offset
	/// 8 minus start at 0, so a smaller request never shrinks the buffer. Requests above
	/// int.MaxValue call grz before pld.
	/// </summary>
	internal static unsafe void pla(std.eb* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((nint)t + 8) - *(int*)t))
		{
			if (_Newcapacity > int.MaxValue)
			{
				grz();
			}
			pld(t, _Newcapacity);
		}
	}

	internal static unsafe void plc(std.eb* t, byte* first, byte* last)
	{
	}

	/// <summary>
	/// Installs a new block. The old one, if any, is released with its full capacity as the byte
	/// count, and then start, last (start plus _Newsize) and end-of-storage (start plus
	/// _Newcapacity) are written. Example: a block at 1000 with size 10 and capacity 15 gives words
	/// 1000, 1010 and 1015.
	/// </summary>
	internal static unsafe void plf(std.eb* t, byte* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		int oldVec;

		oldVec = *(int*)t;
		if (oldVec != 0)
		{
			gnc((void*)oldVec, (uint)(*(int*)((nint)t + 8)) - (uint)oldVec);
		}
		*(int*)t = (int)_Newvec;
		*(int*)((nint)t + 4) = (int)_Newvec + (int)_Newsize;
		*(int*)((nint)t + 8) = (int)_Newvec + (int)_Newcapacity;
	}

	/// <summary>
	/// memmove is used, so source and destination may overlap.
	/// </summary>
	internal static unsafe void plg(std.eb* t, byte* _First, byte* _Last, byte* _Dest)
	{
		memmove(_Dest, _First, (uint)(int)((nint)_Last - (nint)_First));
	}

	/// <summary>
	/// Returns the address just past the copied bytes, ready for the next append.
	/// </summary>
	internal static unsafe byte* pli(byte* _First, byte* _Last, byte* _Dest)
	{
		int count;

		count = (int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, (uint)count);
		return _Dest + count;
	}

	/// <summary>
	/// Picks the new capacity: current capacity plus half, or _Newsize if that is larger. If the
	/// 1.5x value would pass int.MaxValue, _Newsize is returned as it is. Example: capacity 100
	/// gives 150, so a request of 120 gets 150 and a request of 200 gets 200.
	/// </summary>
	internal static unsafe uint plo(std.eb* t, uint _Newsize)
	{
		uint half;
		uint oldCapacity;
		uint geometric;

		oldCapacity = (uint)(*(int*)((nint)t + 8) - *(int*)t);
		half = oldCapacity >> 1;
		if (oldCapacity > int.MaxValue - (int)half)
		{
			return _Newsize;
		}
		geometric = half + oldCapacity;
		return (uint)((_Newsize <= geometric) ? geometric : _Newsize);
	}

	internal static unsafe byte* plp(std.eb* t, byte* _First, byte* _Last, byte* _Dest)
	{
		int count;

		count = (int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, (uint)count);
		return _Dest + count;
	}

	internal static unsafe byte* plq(byte* _First, byte* _Last, byte* _Dest)
	{
		int count;

		count = (int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, (uint)count);
		return _Dest + count;
	}

	/// <summary>
	/// PrintJobFile keeps the info file pointer at offset 4 and the data file pointer at offset 8;
	/// this method and the three after it forward to those.
	/// </summary>
	internal static unsafe Result pls(PrintJobFile* t, PrintJobInfo* info)
	{
		return pmj((PrintJobFile.PrintJobInfoFile*)*(int*)((nint)t + 4), info);
	}

	internal static unsafe Result plt(PrintJobFile* t, std.eb* data)
	{
		return pkx((PrintJobFile.PrintJobDataFile*)*(int*)((nint)t + 8), data);
	}

	internal static unsafe Result plv(PrintJobFile* t)
	{
		return pky((PrintJobFile.PrintJobDataFile*)*(int*)((nint)t + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool plx(PrintJobFile* t)
	{
		return pml((PrintJobFile.PrintJobInfoFile*)*(int*)((nint)t + 4));
	}

	/// <summary>
	/// pmc runs only when the first word is non-zero; plz and pnr use the same check.
	/// </summary>
	internal static unsafe void ply(std.bpm* t)
	{
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			pmc((std.bpo*)t, pointer);
		}
	}

	internal static unsafe void plz(std.bpn* t)
	{
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			pmd((std.bpp*)t, pointer);
		}
	}

	/// <summary>
	/// Replaces the owned manager. The new pointer is stored first, then the old one, if any, is
	/// torn down by pme and its 64 bytes freed. pry, psa and pru follow the same order.
	/// </summary>
	internal static unsafe void pma(std.bpl* t, PrintJobFileManager* _Ptr)
	{
		PrintJobFileManager* old;

		old = (PrintJobFileManager*)*(int*)t;
		*(int*)t = (int)_Ptr;
		if (old != null)
		{
			pme(old);
			delete((void*)old, 64u);
		}
	}

	/// <summary>
	/// Destroys and frees the held manager but leaves the slot's pointer as it is.
	/// </summary>
	internal static unsafe void pmb(std.bpl* t)
	{
		PrintJobFileManager* manager;
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			manager = (PrintJobFileManager*)pointer;
			pme(manager);
			delete((void*)manager, 64u);
		}
	}

	/// <summary>
	/// Links back to parent, clears the flag byte at offset 4 and sets up the member at offset 8
	/// with gmo.
	/// </summary>
	internal static unsafe PrintJobFile.PrintJobInfoFile* pmi(PrintJobFile.PrintJobInfoFile* t, PrintJobFile* parent)
	{
		*(int*)t = (int)parent;
		*(byte*)((nint)t + 4) = 0;
		gmo((std.bq*)((nint)t + 8));
		return t;
	}

	internal static unsafe void pmm(std.bpr* t)
	{
		pnl((std.bqd*)t);
	}

	internal static unsafe void pmn(std.bps* t)
	{
		pnj((std.bqc*)t);
	}

	internal static unsafe void pmo(std.bpt* t)
	{
		pnh((std.bqb*)t);
	}

	internal static unsafe void pmp(std.bpu* t)
	{
		pnf((std.bqa*)t);
	}

	internal static unsafe void pmq(std.bpv* t)
	{
		pne((std.bpz*)t);
	}

	internal static unsafe void pmr(std.bpw* t)
	{
		pnc((std.bpy*)t);
	}

	/// <summary>
	/// Returns code 100009 when no operation is held, and otherwise the result of pqq.
	/// </summary>
	internal static unsafe Result pmt(PrintOperation* t)
	{
		int pointer;
		int hasValue;

		pointer = *(int*)t;
		if (pointer == 0)
		{
			hasValue = 0;
		}
		else
		{
			hasValue = 1;
		}
		if ((byte)hasValue == 0)
		{
			return (Result)100009;
		}
		return pqq(pointer);
	}

	/// <summary>
	/// Tears down the controller with pno and frees its 304 bytes when one is present.
	/// </summary>
	internal static unsafe void pmu(std.bpx* t)
	{
		PrintOperationController* controller;
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			controller = (PrintOperationController*)pointer;
			pno(controller);
			delete((void*)controller, 304u);
		}
	}

	internal static unsafe void pmv(std.bpy* t)
	{
		pnc(t);
	}

	internal static unsafe void pmw(std.bpz* t)
	{
		pne(t);
	}

	internal static unsafe void pmx(std.bqa* t)
	{
		pnf(t);
	}

	internal static unsafe void pmy(std.bqb* t)
	{
		pnh(t);
	}

	internal static unsafe void pmz(std.bqc* t)
	{
		pnj(t);
	}

	internal static unsafe void pna(std.bqd* t)
	{
		pnl(t);
	}

	/// <summary>
	/// Calls lgh only for a non-zero handle at offset 4.
	/// </summary>
	internal static unsafe void pnn(std.bqe* t)
	{
		uint handle;

		handle = (uint)(*(int*)((nint)t + 4));
		if (handle != 0)
		{
			lgh(handle);
		}
	}

	/// <summary>
	/// Tears down the member at offset 4 with lzn before freeing the 68-byte object.
	/// </summary>
	internal static unsafe void pnq(std.bqf* t)
	{
		DumpData* dumpData;
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			dumpData = (DumpData*)pointer;
			if (dumpData != null)
			{
				lzn((std.akz*)((nint)dumpData + 4));
				delete((void*)dumpData, 68u);
			}
		}
	}

	internal static unsafe void pnr(std.bqg* t)
	{
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			pns((std.bqn*)t, pointer);
		}
	}

	/// <summary>
	/// The job file is torn down by pnu and freed as 12 bytes.
	/// </summary>
	internal static unsafe void pnt(std.bqo* t)
	{
		PrintJobFile* jobFile;
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			jobFile = (PrintJobFile*)pointer;
			pnu(jobFile);
			delete((void*)jobFile, 12u);
		}
	}

	/// <summary>
	/// Here the controller pointer sits at offset 12.
	/// </summary>
	internal static unsafe void pnz(std.bqp* t)
	{
		PrintOperationController* controller;

		controller = (PrintOperationController*)*(int*)((nint)t + 12);
		if (controller != null)
		{
			pno(controller);
			delete((void*)controller, 304u);
		}
	}

	/// <summary>
	/// Runs one print operation for a document. After pri(t, docInf, 3), pqw with the job and pqx
	/// with the document must succeed. For each order value between the pointers at offsets 0 and 4
	/// of jobOutputOrderInfo it calls pqy, pqz with that value, then pre. Afterwards prf, ptq on
	/// the operation at offset 0, and prg finish. The first non-zero Result is returned at once; an
	/// empty order list goes straight to prf.
	/// </summary>
	internal static unsafe Result pqs(PrintOperationController* t, ComdmpInfoJob* jobInfo, ComdmpInfoDoc* docInf, JobOutputOrderInfo* jobOutputOrderInfo)
	{
		uint* end;
		uint* current;
		int operation;
		uint order;
		Result result;
		PrintOperationController* pageSelector;

		pri(t, docInf, 3);
		result = pqw(t, jobInfo);
		if (result != 0)
		{
			return result;
		}
		result = pqx(t, docInf);
		if (result != 0)
		{
			return result;
		}
		current = (uint*)*(int*)jobOutputOrderInfo;
		end = (uint*)*(int*)((nint)jobOutputOrderInfo + 4);
		if (current != end)
		{
			pageSelector = (PrintOperationController*)((nint)t + 92);
			do
			{
				// When the word at offset 92 is non-zero, the member at offset 56 gets the current
				// order value through psq before the steps run.
				if (*(int*)pageSelector != 0)
				{
					psq((std.bqc*)((nint)t + 56), *(int*)current);
				}
				result = pqy(t);
				if (result != 0)
				{
					return result;
				}
				order = (uint)(*(int*)current);
				result = pqz(t, order, docInf);
				// Only a pqz failure calls pts on the operation at offset 0, if one exists, before
				// returning.
				if (result != 0)
				{
					operation = *(int*)t;
					if (operation != 0)
					{
						pts(operation);
					}
					return result;
				}
				result = pre(t);
				if (result != 0)
				{
					return result;
				}
				// psr runs on the member at offset 136 only when the word at 172 is non-zero.
				if (*(int*)((nint)t + 172) != 0)
				{
					psr((std.bqa*)((nint)t + 136));
				}
				current = current + 1;
			}
			while (current != end);
		}
		result = prf(t);
		if (result != 0)
		{
			return result;
		}
		result = ptq(*(int*)t);
		if (result != 0)
		{
			return result;
		}
		return prg(t);
	}

	internal static unsafe void pqu(std.bqv* t)
	{
		prw((std.bqw*)t);
	}

	/// <summary>
	/// Copy-assigns a 64-byte block field by field: four ints, four doubles, then four ints.
	/// Returns target so that calls can chain.
	/// </summary>
	[SpecialName]
	internal static unsafe BandSizeInfo* prb(BandSizeInfo* target, BandSizeInfo* source)
	{
		*(int*)target = *(int*)source;
		*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)target + 8) = *(int*)((nint)source + 8);
		*(int*)((nint)target + 12) = *(int*)((nint)source + 12);
		*(double*)((nint)target + 16) = *(double*)((nint)source + 16);
		*(double*)((nint)target + 16 + 8) = *(double*)((nint)source + 16 + 8);
		*(double*)((nint)target + 16 + 16) = *(double*)((nint)source + 16 + 16);
		*(double*)((nint)target + 16 + 24) = *(double*)((nint)source + 16 + 24);
		*(int*)((nint)target + 48) = *(int*)((nint)source + 48);
		*(int*)((nint)target + 48 + 4) = *(int*)((nint)source + 48 + 4);
		*(int*)((nint)target + 48 + 8) = *(int*)((nint)source + 48 + 8);
		*(int*)((nint)target + 48 + 12) = *(int*)((nint)source + 48 + 12);
		return target;
	}

	internal static unsafe void prc(Context* t)
	{
		prq((bra*)t);
	}

	internal static unsafe void pro(std.bqw* t)
	{
		prw(t);
	}

	/// <summary>
	/// JobDataCreator is torn down by nsa and freed as 888 bytes.
	/// </summary>
	internal static unsafe void prp(std.bqu* t)
	{
		JobDataCreator* creator;
		int pointer;

		pointer = *(int*)t;
		if (pointer != 0)
		{
			creator = (JobDataCreator*)pointer;
			nsa(creator);
			delete((void*)creator, 888u);
		}
	}

	/// <summary>
	/// Frees the GCHandle whose value the slot holds and zeroes the slot. The slot must hold a live
	/// handle from prr, and prz must not be used on it afterwards.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void prq(bra* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle handle = (GCHandle)intPtr;
		handle.Free();
		*(int*)t = 0;
	}

	/// <summary>
	/// Allocates a GCHandle with no target and keeps its 32-bit value in the slot, so native memory
	/// can refer to a managed object.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe bra* prr(bra* t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)t = (int)intPtr.ToPointer();
		return t;
	}

	internal static unsafe void pru(std.bqg* t, PrintProccess* _Ptr)
	{
		PrintProccess* old;

		old = (PrintProccess*)*(int*)t;
		*(int*)t = (int)_Ptr;
		if (old != null)
		{
			pns((std.bqn*)t, (int)old);
		}
	}

	/// <summary>
	/// Move: takes _Right's pointer, clears _Right and stores the pointer in t, so only one owner
	/// holds it.
	/// </summary>
	internal static unsafe std.ef* prv(std.ef* t, std.ef* _Right)
	{
		PrintJobInfo* info;

		info = (PrintJobInfo*)*(int*)_Right;
		*(int*)_Right = 0;
		*(int*)t = (int)info;
		return t;
	}

	internal static unsafe void pry(std.bqu* t, JobDataCreator* _Ptr)
	{
		JobDataCreator* old;

		old = (JobDataCreator*)*(int*)t;
		*(int*)t = (int)_Ptr;
		if (old != null)
		{
			nsa(old);
			delete((void*)old, 888u);
		}
	}

	/// <summary>
	/// Recovers the GCHandle from the slot and returns its target cast to Canvas. A null target
	/// gives null, and a target of another type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Canvas prz(bra* t)
	{
		IntPtr intPtr;
		GCHandle handle;

		intPtr = new IntPtr(*(int*)t);
		handle = (GCHandle)intPtr;
		return (Canvas)handle.Target;
	}

	internal static unsafe void psa(std.bqf* t, DumpData* _Ptr)
	{
		DumpData* old;

		old = (DumpData*)*(int*)t;
		*(int*)t = (int)_Ptr;
		if (old != null)
		{
			lzn((std.akz*)((nint)old + 4));
			delete((void*)old, 68u);
		}
	}

	/// <summary>
	/// True when the word at offset 36 is zero; the second argument is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool psz(std.bpt* _Other, void* unused)
	{
		return *(int*)((nint)_Other + 36) == 0;
	}

	internal static unsafe byte* ptc(byte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void ptd(std.en* allocator, byte* _Ptr)
	{
	}

	/// <summary>
	/// Frees the 20-byte object only when _Dealloc is true.
	/// </summary>
	internal static unsafe void ptf(std.brc* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)t, 20u);
		}
	}

	/// <summary>
	/// Returns the address of the payload stored 4 bytes in; ptk runs pra on the same payload.
	/// </summary>
	internal static unsafe void* ptg(std.brc* t)
	{
		return (void*)((nint)t + 4);
	}

	internal static unsafe Result ptk(std.brc* t)
	{
		return pra((bqs*)((nint)t + 4));
	}

	/// <summary>
	/// Drops any held job file by resetting the slot at offset 0 through ptu with a null pointer.
	/// It then assigns jobRootDirectoryPath into the member at offset 4 through gqq and always
	/// returns 0.
	/// </summary>
	internal static unsafe Result ptm(PrintProccess* t, std.bq* jobRootDirectoryPath)
	{
		int hasValue;

		if (*(int*)t == 0)
		{
			hasValue = 0;
		}
		else
		{
			hasValue = 1;
		}
		if ((byte)hasValue != 0)
		{
			ptu((std.bqo*)t, 0);
		}
		gqq((std.bq*)((nint)t + 4), jobRootDirectoryPath);
		return (Result)0;
	}
}
