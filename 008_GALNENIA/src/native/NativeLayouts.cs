using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A 16-byte block whose first 8 bytes hold a presentation model's pointer (its GCHandle).
    /// The root links (Application, DragEventData) own one and pass its first 8 bytes to every
    /// entry point, as the native code they came from did.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16_008
    {
        public long model;
        private long reserved;

        public static unsafe Block16_008* Alloc(IntPtr presentationModel)
        {
            return (Block16_008*)ModelBlock.Alloc(presentationModel);
        }

        public static unsafe void Free(Block16_008* block)
        {
            ModelBlock.Free(block);
        }
    }

    /// <summary>The same 16-byte model block, as DragEventData's link names it.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock16Slot004
    {
        public long model;
        private long reserved;

        public static unsafe NativeBlock16Slot004* Alloc(IntPtr presentationModel)
        {
            return (NativeBlock16Slot004*)ModelBlock.Alloc(presentationModel);
        }

        public static unsafe void Free(NativeBlock16Slot004* block)
        {
            ModelBlock.Free(block);
        }
    }

    /// <summary>Allocation of the 16-byte model blocks: the model pointer in the first 8 bytes, zero after.</summary>
    internal static class ModelBlock
    {
        public static unsafe void* Alloc(IntPtr presentationModel)
        {
            var block = (long*)Marshal.AllocHGlobal(16);
            block[0] = presentationModel.ToInt64();
            block[1] = 0;
            return block;
        }

        public static unsafe void Free(void* block)
        {
            if (block != null)
            {
                Marshal.FreeHGlobal((IntPtr)block);
            }
        }
    }

    /// <summary>
    /// A native wide string (32 bytes, as std::wstring): the text lives in unmanaged memory that
    /// the block owns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct Block32_001
    {
        private IntPtr chars_;
        private long length_;

        /// <summary>Replaces the text; null is stored as the empty string.</summary>
        public static unsafe void Assign(Block32_001* block, string value)
        {
            Clear(block);
            value = value ?? string.Empty;
            block->chars_ = Marshal.StringToHGlobalUni(value);
            block->length_ = value.Length;
        }

        /// <summary>The text, or the empty string for a block never assigned.</summary>
        public static unsafe string ToManagedString(Block32_001* block)
        {
            if (block == null || block->chars_ == IntPtr.Zero)
            {
                return string.Empty;
            }
            return Marshal.PtrToStringUni(block->chars_, (int)block->length_);
        }

        /// <summary>Frees the text the block owns.</summary>
        public static unsafe void Clear(Block32_001* block)
        {
            if (block->chars_ != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(block->chars_);
            }
            block->chars_ = IntPtr.Zero;
            block->length_ = 0;
        }
    }

    /// <summary>
    /// A native list of strings (as std::vector&lt;std::wstring&gt;): a handle of the managed list
    /// that holds them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCell
    {
        private IntPtr list_;

        /// <summary>The list behind the cell, made on first use; free it with <see cref="Free"/>.</summary>
        public static unsafe List<string> ListOf(NativeCell* cell)
        {
            if (cell->list_ == IntPtr.Zero)
            {
                cell->list_ = GCHandle.ToIntPtr(GCHandle.Alloc(new List<string>()));
            }
            return (List<string>)GCHandle.FromIntPtr(cell->list_).Target;
        }

        public static unsafe void Free(NativeCell* cell)
        {
            if (cell->list_ != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(cell->list_).Free();
                cell->list_ = IntPtr.Zero;
            }
        }
    }
}
