/*
 * Gives managed code a way to build, copy and tear down native-layout objects through raw
 * pointers, and adds a few small managed helpers. The AllocatePlacement overloads return the
 * storage they are given and obtain nothing. The Construct overloads run an initializer routine
 * over memory that already exists and return the same pointer. DestroyAndFree runs a teardown
 * routine and calls delete with the object's byte size only when bit 0 of flags is set. The
 * CubeControl helpers keep a managed control reachable from a native slot that stores a GCHandle
 * as a 64-bit integer: an Alloc or Copy helper fills the slot, Get, Read and Set use it, and
 * FreeCubeControlHandle ends it. The other helpers convert degrees to radians, unpack a packed
 * colour, search text while tolerating a null source, and count earlier draw items of the same
 * stroke class.
 */
using System;


internal partial class Module1
{
	/// <summary>
	/// Runs dnuy over the object's memory seen as a NativeHandleZephyr and returns the same
	/// pointer, so the caller keeps working with a Kernel.die*. Nothing is allocated, so instance
	/// must already point at storage big enough for that layout.
	/// </summary>
	internal unsafe static Kernel.die* Construct(Kernel.die* instance)
	{
		Module1.dnuy((Kernel.NativeHandleZephyr*)instance);
		return instance;
	}

	/// <summary>
	/// Ignores size and tag and returns place as given. No memory is obtained, so the caller must
	/// already hold at least size bytes at place. The tag type only separates this overload from
	/// the many of the same shape in this file.
	/// </summary>
	internal unsafe static void* AllocatePlacement(ulong size, void* place, adx.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Runs dkpn to tear the object down, then frees it only when bit 0 of flags is set. Flags 1 or
	/// 3 send the pointer and its 8-byte size to delete, while flags 0 or 2 leave the memory with
	/// its owner. The pointer is returned either way and must not be dereferenced after a call that
	/// freed it.
	/// </summary>
	internal unsafe static void* DestroyAndFree(Kernel.ayl* instance, uint flags)
	{
		Module1.dkpn(instance);
		if ((flags & 1U) != 0U)
		{
			delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ig.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ix.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Leaves both pointer and place untouched. It matches the AllocatePlacement overload with the
	/// same tag type, which obtained no memory, so there is nothing here to release.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, cu.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, cu.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Uses the same in-place pattern as the Kernel.die overload, but the initializer is dnxh over
	/// a Slot090 view.
	/// </summary>
	internal unsafe static Kernel.dig* Construct(Kernel.dig* instance)
	{
		Module1.dnxh((Kernel.Slot090*)instance);
		return instance;
	}

	internal unsafe static void delete(void* pointer, void* place, sd.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, sd.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, mv.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static Kernel.ukr* Construct(Kernel.ukr* instance)
	{
		Module1.dnze((Kernel.LongValueBlock004*)instance);
		return instance;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, pq.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, cd.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, cd.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, acf.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, ms.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ms.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Initializes a pmz by running dnzv over its NativeRecord0702 view. The pointer comes back
	/// unchanged for chaining.
	/// </summary>
	internal unsafe static Kernel.pmz* Construct(Kernel.pmz* instance)
	{
		Module1.dnzv((Kernel.NativeRecord0702*)instance);
		return instance;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, rj.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, zd.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, zd.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, kx.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, kx.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, hs.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, abb.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ui.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aac.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, tl.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, jy.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aar.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, tk.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, wo.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, dd.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, zv.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, zo.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aev.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Here the initializer is dobx over a Record014 view. As with every Construct, the caller
	/// supplies the storage.
	/// </summary>
	internal unsafe static Kernel.NativeBlock0532* Construct(Kernel.NativeBlock0532* instance)
	{
		Module1.dobx((Kernel.Record014*)instance);
		return instance;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, kt.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aaa.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aaq.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, fq.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, fq.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, dm.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aga.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, lp.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Runs dodd over the NativeBlock1053 view, then returns instance.
	/// </summary>
	internal unsafe static Kernel.unl* Construct(Kernel.unl* instance)
	{
		Module1.dodd((Kernel.NativeBlock1053*)instance);
		return instance;
	}

	internal unsafe static void delete(void* pointer, void* place, og.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, og.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static Kernel.diu* Construct(Kernel.diu* instance)
	{
		Module1.dofm((Kernel.NativeBlock0783*)instance);
		return instance;
	}

	internal unsafe static void delete(void* pointer, void* place, zu.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, zu.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, acc.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, np.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, iv.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, iv.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, hb.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, nr.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, abm.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, abm.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, na.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, aet.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aet.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, qy.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Multiplies by π and then divides by 180: 180 gives π, 90 gives about 1.5708, and −45 gives
	/// about −0.7854. The angle is not wrapped into 0–360 first, so 540 gives 3π.
	/// </summary>
	internal static double ToRadians(double angle)
	{
		return angle * Math.PI / 180.0;
	}

	[System.Security.SecuritySafeCritical]
	internal unsafe static Velmelia.Interop.Persona.Controls.CubeControl GetCubeControl(upi* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (Velmelia.Interop.Persona.Controls.CubeControl)gchandle.Target;
	}

	/// <summary>
	/// Retargets the handle already stored in target to the control held by source and allocates no
	/// new handle. Afterwards the two slots still hold separate handles that reach the same
	/// CubeControl, and each still needs its own FreeCubeControlHandle. If source's handle targets
	/// null, target's handle ends up targeting null too.
	/// </summary>
	internal unsafe static upi* SetCubeControl(upi* target, upi* source)
	{
		Velmelia.Interop.Persona.Controls.CubeControl cubeControl = Module1.ReadCubeControl(source);
		IntPtr intPtr = new IntPtr(*(long*)target);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Target = cubeControl;
		return target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeCubeControlHandle(upi* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gchandle.Free();
		*(long*)handle = 0L;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static upi* CopyCubeControlHandle(upi* target, upi* source)
	{
		IntPtr intPtr = new IntPtr(*(long*)source);
		return Module1.AllocCubeControlHandle(target, (Velmelia.Interop.Persona.Controls.CubeControl)((System.Runtime.InteropServices.GCHandle)intPtr).Target);
	}

	/// <summary>
	/// GCHandle.Alloc with no handle type creates a normal handle. It keeps control from being
	/// collected while the handle lives but does not pin it. The handle is stored as a 64-bit
	/// integer in the first 8 bytes of target, which is the form every other CubeControl helper
	/// reads back.
	/// </summary>
	internal unsafe static upi* AllocCubeControlHandle(upi* target, Velmelia.Interop.Persona.Controls.CubeControl control)
	{
		IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(control);
		*(long*)target = (long)intPtr.ToPointer();
		return target;
	}

	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static upi* AllocNullCubeControlHandle(upi* target)
	{
		IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)target = (long)intPtr.ToPointer();
		return target;
	}

	/// <summary>
	/// Runs dojf over the view and, when flags bit 0 is set, passes the pointer to delete with a
	/// 128-byte size. The same pointer is returned whether or not it was freed.
	/// </summary>
	internal unsafe static void* DestroyCubeControlView(CubeControlView* instance, uint flags)
	{
		Module1.dojf(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 128UL);
		}
		return (void*)instance;
	}

	[System.Security.SecuritySafeCritical]
	internal unsafe static Velmelia.Interop.Persona.Controls.CubeControl ReadCubeControl(upi* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (Velmelia.Interop.Persona.Controls.CubeControl)gchandle.Target;
	}

	internal unsafe static void delete(void* pointer, void* place, nv.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, nv.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ax.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, afp.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aeb.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, adt.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, pg.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, abn.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, abn.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, qf.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Tears the collation down by passing its memory, seen as KernelHandleUrc, to doqp. Nothing is
	/// freed here, so the caller still owns the storage.
	/// </summary>
	internal unsafe static void DestroyLutCollation(us.us.LutAdjustmentCollation* instance)
	{
		Kernel.KernelHandleUrc* handle = (Kernel.KernelHandleUrc*)instance;
		Module1.doqp(handle);
	}

	/// <summary>
	/// Hands target and source, both seen as KernelHandleUrc, to cxag and returns target so calls
	/// can chain. Assign below has the same parameter types but calls gbdk, so the method name
	/// chosen decides which routine runs.
	/// </summary>
	internal unsafe static us.us.LutAdjustmentCollation* AssignLutCollation(us.us.LutAdjustmentCollation* target, us.us.LutAdjustmentCollation* source)
	{
		Module1.cxag((Kernel.KernelHandleUrc*)target, (Kernel.KernelHandleUrc*)source);
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static us.us.LutAdjustmentCollation* Assign(us.us.LutAdjustmentCollation* target, us.us.LutAdjustmentCollation* source)
	{
		Module1.gbdk((Kernel.KernelHandleUrc*)target, (Kernel.KernelHandleUrc*)source);
		return target;
	}

	/// <summary>
	/// Follows the same teardown-then-optional-free rule as the other DestroyAndFree overloads,
	/// here with doqj and an 8-byte size.
	/// </summary>
	internal unsafe static void* DestroyAndFree(Kernel.urb* instance, uint flags)
	{
		Module1.doqj(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void delete(void* pointer, void* place, us.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, us.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Runs no initializer. The bytes at instance stay exactly as they were, so every field holds
	/// whatever the storage already contained.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord043* Construct(NativeLayouts.NativeRecord043* instance)
	{
		return instance;
	}

	internal unsafe static void delete(void* pointer, void* place, wd.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, wd.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Initializes a utv through dfpz over its eoj view.
	/// </summary>
	internal unsafe static Kernel.utv* Construct(Kernel.utv* instance)
	{
		Module1.dfpz((Kernel.eoj*)instance);
		return instance;
	}

	internal unsafe static Kernel.cnv* Construct(Kernel.cnv* instance)
	{
		Module1.dotm((Kernel.NativeHandleQuill*)instance);
		return instance;
	}

	/// <summary>
	/// Uses dotz over the NativeRecord0902 view, the same routine the Kernel.ayg overload further
	/// down calls.
	/// </summary>
	internal unsafe static Kernel.bhw* Construct(Kernel.bhw* instance)
	{
		Module1.dotz((Kernel.NativeRecord0902*)instance);
		return instance;
	}

	internal unsafe static void delete(void* pointer, void* place, tj.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, tj.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, vb.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, aw.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aw.__clr_placement_new_t tag)
	{
		return place;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.uxi* Assign(NativeLayouts.uxi* target, NativeLayouts.uxi* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.bvo* Assign(NativeLayouts.bvo* target, NativeLayouts.bvo* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.uxk* Assign(NativeLayouts.uxk* target, NativeLayouts.uxk* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.uxf* Assign(NativeLayouts.uxf* target, NativeLayouts.uxf* source)
	{
		return target;
	}

	internal unsafe static void* DestroyAndFree(Kernel.NativeRecord1053* instance, uint flags)
	{
		Module1.doxr(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	/// <summary>
	/// Tears a NativeController down with devp. It is freed with an 8-byte size only when flags bit
	/// 0 is set.
	/// </summary>
	internal unsafe static void* DestroyAndFree(Kernel.NativeController* instance, uint flags)
	{
		Module1.devp(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.uww* instance, uint flags)
	{
		Module1.doyo(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.uwo* instance, uint flags)
	{
		Module1.doym(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void delete(void* pointer, void* place, jt.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, jt.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Counts how many items before position index fall into the same class as the item at index.
	/// Stroke and SecondaryStroke form one class, and every other DrawItem value forms the other.
	/// It returns -1 when index is not below dpbv's result, and a negative index also gets -1
	/// because the cast to ulong makes it huge. For [X, Stroke, Y, SecondaryStroke], where X and Y
	/// are non-stroke items, index 3 gives 1 (only Stroke matches) and index 2 gives 1 (only X
	/// matches).
	/// </summary>
	internal unsafe static int CountPriorSameKind(NativeLayouts.uza* drawOrders, int index)
	{
		int result;
		if ((ulong)((long)index) < Module1.dpbv(drawOrders))
		{
			int count = 0;
			// Index 0 skips the scan and returns 0, since nothing comes before the first item.
			if (index > 0)
			{
				// Each element is read as an int and cast to DrawItem, so the pointer from dpbu
				// must address an int-sized field that holds the enum value.
				DrawItem drawItem = (DrawItem)(*(int*)Module1.dpbu(drawOrders, (ulong)((long)index)));
				bool isStrokeKind;
				// Any value other than Stroke or SecondaryStroke, including one outside the named
				// members, lands in the non-stroke class.
				if (drawItem != DrawItem.Stroke)
				{
					if (drawItem != DrawItem.SecondaryStroke)
					{
						isStrokeKind = false;
					}
					else
					{
						isStrokeKind = true;
					}
				}
				else
				{
					isStrokeKind = true;
				}
				// position and unsignedPosition step down together. position is signed so the loop
				// can stop at -1, and unsignedPosition is the one passed to dpbu. On the last step
				// unsignedPosition wraps past zero, but it is not read again.
				int position = index - 1;
				if (position >= 0)
				{
					ulong unsignedPosition = (ulong)((long)position);
					for (;;)
					{
						DrawItem earlierItem = (DrawItem)(*(int*)Module1.dpbu(drawOrders, unsignedPosition));
						bool earlierIsStrokeKind;
						if (earlierItem != DrawItem.Stroke)
						{
							if (earlierItem != DrawItem.SecondaryStroke)
							{
								earlierIsStrokeKind = false;
							}
							else
							{
								earlierIsStrokeKind = true;
							}
						}
						else
						{
							earlierIsStrokeKind = true;
						}
						// Because the test compares classes rather than exact values, a Stroke
						// also counts earlier SecondaryStroke items, and the reverse holds as
						// well.
						if (isStrokeKind == earlierIsStrokeKind)
						{
							count++;
						}
						position--;
						unsignedPosition -= 1UL;
						if (position < 0)
						{
							break;
						}
					}
				}
			}
			result = count;
		}
		else
		{
			result = -1;
		}
		return result;
	}

	internal unsafe static Kernel.uze* Construct(Kernel.uze* instance)
	{
		Module1.dpct((Kernel.NativeHandle089*)instance);
		return instance;
	}

	/// <summary>
	/// Frees with a 16-byte size rather than 8, and only when flags bit 0 is set after dpcu has
	/// run.
	/// </summary>
	internal unsafe static void* DestroyAndFree(LineStyleInterface.LineStyleItem* instance, uint flags)
	{
		Module1.dpcu(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 16UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.qdk* instance, uint flags)
	{
		Module1.dpea(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void delete(void* pointer, void* place, qb.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, qb.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// The Raster vhc, vhf, vhg and vhh overloads all run dgbo over a bke view, so all four start
	/// from the same initialization.
	/// </summary>
	internal unsafe static Raster.vhc* Construct(Raster.vhc* instance)
	{
		Module1.dgbo((Kernel.bke*)instance);
		return instance;
	}

	internal unsafe static Kernel.vhd* Construct(Kernel.vhd* instance)
	{
		Module1.dpfq((Kernel.NativeRecord0462*)instance);
		return instance;
	}

	internal unsafe static Kernel.vhb* Construct(Kernel.vhb* instance)
	{
		Module1.dpfs((Kernel.NativeRecord0412*)instance);
		return instance;
	}

	internal unsafe static Kernel.vhe* Construct(Kernel.vhe* instance)
	{
		Module1.dpfp((Kernel.NativeRecord0422*)instance);
		return instance;
	}

	internal unsafe static Raster.vhf* Construct(Raster.vhf* instance)
	{
		Module1.dgbo((Kernel.bke*)instance);
		return instance;
	}

	internal unsafe static Raster.vhg* Construct(Raster.vhg* instance)
	{
		Module1.dgbo((Kernel.bke*)instance);
		return instance;
	}

	internal unsafe static Raster.vhh* Construct(Raster.vhh* instance)
	{
		Module1.dgbo((Kernel.bke*)instance);
		return instance;
	}

	/// <summary>
	/// Copies only the first 8 bytes of source into target as a single long. Anything beyond those
	/// 8 bytes is left alone, and the vcy overload below does the same.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static RasterTools.ama.__l2.vcz* Assign(RasterTools.ama.__l2.vcz* target, RasterTools.ama.__l2.vcz* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static RasterTools.ama.__l2.vcy* Assign(RasterTools.ama.__l2.vcy* target, RasterTools.ama.__l2.vcy* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Passes target, seen as Block8Record39, and the first and last arguments to dgxc, then
	/// returns target. The two bound pointers have different types, so each ConstructFrom overload
	/// accepts only its own pair.
	/// </summary>
	internal unsafe static NativeLayouts.vot* ConstructFrom(NativeLayouts.vot* target, NativeLayouts.lgd* first, NativeLayouts.lge* last)
	{
		Module1.dgxc((NativeLayouts.Block8Record39*)target, first, last);
		return target;
	}

	internal unsafe static NativeLayouts.vou* ConstructFrom(NativeLayouts.vou* target, NativeLayouts.lgf* first, NativeLayouts.lgg* last)
	{
		Module1.dgxd((NativeLayouts.Block8Record37*)target, first, last);
		return target;
	}

	internal unsafe static NativeLayouts.vov* ConstructFrom(NativeLayouts.vov* target, NativeLayouts.lgn* first, NativeLayouts.lgo* last)
	{
		Module1.dgxh((NativeLayouts.Block8Record38*)target, first, last);
		return target;
	}

	internal unsafe static void delete(void* pointer, void* place, aez.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, aez.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Shares dotz with the Kernel.bhw overload, so both types begin from the same NativeRecord0902
	/// initialization.
	/// </summary>
	internal unsafe static Kernel.ayg* Construct(Kernel.ayg* instance)
	{
		Module1.dotz((Kernel.NativeRecord0902*)instance);
		return instance;
	}

	/// <summary>
	/// Unpacks a value whose lowest byte is red, then green, then blue, with alpha in the top byte,
	/// and passes them to FromArgb in alpha-first order. For 0x80FF0000 the trace gives red 0,
	/// green 0, blue 0xFF and alpha 0x80, which is half-transparent blue.
	/// </summary>
	internal static System.Windows.Media.Color ColorFromUInt(uint colorValue)
	{
		byte red = (byte)colorValue;
		byte green = (byte)(colorValue >> 8);
		byte blue = (byte)(colorValue >> 16);
		byte alpha = (byte)(colorValue >> 24);
		return System.Windows.Media.Color.FromArgb(alpha, red, green, blue);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.abyf* Assign(NativeLayouts.abyf* target, NativeLayouts.abyf* source)
	{
		return target;
	}

	/// <summary>
	/// Tears the file info down with dpkb and, when flags bit 0 is set, frees it with a 16-byte
	/// size.
	/// </summary>
	internal unsafe static void* DestroyAndFree(AssetsProperty.AssetsFileInfo* instance, uint flags)
	{
		Module1.dpkb(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 16UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.PropertyTreeNode.ReplaceRec* instance, uint flags)
	{
		Module1.dpkc(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 16UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.ayg* instance, uint flags)
	{
		Module1.dori(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	/// <summary>
	/// The abzr and abzq overloads both call dpkl on an abzs view with the same first and last
	/// types, so they build their targets by identical steps.
	/// </summary>
	internal unsafe static NativeLayouts.abzr* ConstructFrom(NativeLayouts.abzr* target, NativeLayouts.abzt* first, NativeLayouts.abzu* last)
	{
		Module1.dpkl((NativeLayouts.abzs*)target, first, last);
		return target;
	}

	internal unsafe static NativeLayouts.abzq* ConstructFrom(NativeLayouts.abzq* target, NativeLayouts.abzt* first, NativeLayouts.abzu* last)
	{
		Module1.dpkl((NativeLayouts.abzs*)target, first, last);
		return target;
	}

	internal unsafe static void delete(void* pointer, void* place, wn.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, wn.__clr_placement_new_t tag)
	{
		return place;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ContainsText(string source, string toCheck, StringComparison comp)
	{
		bool flag;
		if (source != null)
		{
			flag = (source.IndexOf(toCheck, comp) >= 0);
		}
		else
		{
			flag = false;
		}
		return flag;
	}

	/// <summary>
	/// Runs dppi over the NativeBlock16_108 view. Unlike DestroyAndFree it never calls delete, so
	/// the storage stays with the caller.
	/// </summary>
	internal unsafe static void Destruct(NativeLayouts.acaj* instance)
	{
		Module1.dppi((NativeLayouts.NativeBlock16_108*)instance);
	}

	internal unsafe static Kernel.kpe* Construct(Kernel.kpe* instance)
	{
		Module1.dppr((Kernel.NativeSlot035*)instance);
		return instance;
	}

	/// <summary>
	/// Tears the block down by passing it, seen as NativeLabelHandle, to dett. Nothing is freed
	/// here.
	/// </summary>
	internal unsafe static void Destruct(NativeLayouts.NativeBlock62* instance)
	{
		Module1.dett((Kernel.NativeLabelHandle*)instance);
	}

	internal unsafe static void Destruct(NativeLayouts.abzz* instance)
	{
		Module1.dpos((NativeLayouts.NativeBlock16_106*)instance);
	}

	internal unsafe static void Destruct(NativeLayouts.acap* instance)
	{
		Module1.dpqk((NativeLayouts.NativeBlock16_094*)instance);
	}

	internal unsafe static NativeLayouts.NativeBlock8_002* ConstructFrom(NativeLayouts.NativeBlock8_002* target, NativeLayouts.accc* first, NativeLayouts.accd* last)
	{
		Module1.dpri((NativeLayouts.Block8Record02*)target, first, last);
		return target;
	}

	internal unsafe static NativeLayouts.NativeBlock8_012* ConstructFrom(NativeLayouts.NativeBlock8_012* target, NativeLayouts.acce* first, NativeLayouts.accf* last)
	{
		Module1.dprj((NativeLayouts.Block8Record16*)target, first, last);
		return target;
	}

	internal unsafe static NativeLayouts.NativeBlock8_013* ConstructFrom(NativeLayouts.NativeBlock8_013* target, NativeLayouts.accg* first, NativeLayouts.acch* last)
	{
		Module1.dprk((NativeLayouts.Block8Record19*)target, first, last);
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acav* Assign(NativeLayouts.acav* target, NativeLayouts.acav* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acbp* Assign(NativeLayouts.acbp* target, NativeLayouts.acbp* source)
	{
		return target;
	}

	/// <summary>
	/// Like the NativeRecord043 overload, it runs no initializer and returns instance with its
	/// bytes unchanged.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord065* Construct(NativeLayouts.NativeRecord065* instance)
	{
		return instance;
	}

	internal unsafe static void Destruct(NativeLayouts.Block16Record38* instance)
	{
		Module1.dprl((NativeLayouts.Blob16Bytes25*)instance);
	}

	internal unsafe static void* DestroyAndFree(Kernel.acaa* instance, uint flags)
	{
		Module1.dpqu(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.NativeBlock8Slot22* instance, uint flags)
	{
		Module1.dprm(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.acal* instance, uint flags)
	{
		Module1.dpqn(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static Kernel.acal* Construct(Kernel.acal* instance)
	{
		Module1.dprn((Kernel.NativeSlot032*)instance);
		return instance;
	}

	internal unsafe static void delete(void* pointer, void* place, gu.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, gu.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Frees with a 16-byte size after dptb, but only when flags bit 0 is set. AcheBlock and
	/// AchgBlock below follow the same rule with dptc and dptd.
	/// </summary>
	internal unsafe static void* DestroyAndFree(AchdBlock* instance, uint flags)
	{
		Module1.dptb(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 16UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(AcheBlock* instance, uint flags)
	{
		Module1.dptc(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 16UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* DestroyAndFree(AchgBlock* instance, uint flags)
	{
		Module1.dptd(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 16UL);
		}
		return (void*)instance;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acis* Assign(NativeLayouts.acis* target, NativeLayouts.acis* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.aciu* Assign(NativeLayouts.aciu* target, NativeLayouts.aciu* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acjl* Assign(NativeLayouts.acjl* target, NativeLayouts.acjl* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acjn* Assign(NativeLayouts.acjn* target, NativeLayouts.acjn* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acjp* Assign(NativeLayouts.acjp* target, NativeLayouts.acjp* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.gfz* Assign(NativeLayouts.gfz* target, NativeLayouts.gfz* source)
	{
		return target;
	}

	/// <summary>
	/// The freeing size here is 112 bytes, larger than most objects in this file. It applies only
	/// when flags bit 0 is set after dpsq runs.
	/// </summary>
	internal unsafe static void* DestroyAndFree(meta.acfy* instance, uint flags)
	{
		Module1.dpsq(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 112UL);
		}
		return (void*)instance;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.aclj* Assign(NativeLayouts.aclj* target, NativeLayouts.aclj* source)
	{
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.acll* Assign(NativeLayouts.acll* target, NativeLayouts.acll* source)
	{
		return target;
	}

	internal unsafe static void delete(void* pointer, void* place, abu.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, abu.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void* DestroyAndFree(Kernel.euk* instance, uint flags)
	{
		Module1.dkst(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.qbn* Assign(NativeLayouts.qbn* target, NativeLayouts.qbn* source)
	{
		return target;
	}

	/// <summary>
	/// Runs teardown through dktc on the memory seen as a pvu, not as a pzt, then applies the usual
	/// bit-0 free with an 8-byte size.
	/// </summary>
	internal unsafe static void* DestroyAndFree(Kernel.pzt* instance, uint flags)
	{
		Module1.dktc((Kernel.pvu*)instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	/// <summary>
	/// Frees with a 24-byte size when flags bit 0 is set, after dpxh has torn the object down.
	/// </summary>
	internal unsafe static void* DestroyAndFree(NativeLayouts.acmr* instance, uint flags)
	{
		Module1.dpxh(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 24UL);
		}
		return (void*)instance;
	}

	internal unsafe static void delete(void* pointer, void* place, uc.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, uc.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// This Construct (dqac) and the DestroyAndFree just below (dqak) form the build and teardown
	/// steps for a Kernel.acon.
	/// </summary>
	internal unsafe static Kernel.acon* Construct(Kernel.acon* instance)
	{
		Module1.dqac((Kernel.NativeHandle073*)instance);
		return instance;
	}

	internal unsafe static void* DestroyAndFree(Kernel.acon* instance, uint flags)
	{
		Module1.dqak(instance);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(instance, 8UL);
		}
		return (void*)instance;
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, adw.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, au.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, au.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, ud.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ud.__clr_placement_new_t tag)
	{
		return place;
	}

	internal unsafe static void delete(void* pointer, void* place, ct.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong size, void* place, ct.__clr_placement_new_t tag)
	{
		return place;
	}

	/// <summary>
	/// Like every placement delete overload in this file, it leaves both pointers untouched and
	/// releases nothing.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, wc.__clr_placement_new_t tag)
	{
	}
}
