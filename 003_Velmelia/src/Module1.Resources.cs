/*
 * Connects native memory blocks to managed objects for a resource manager, text styles and related
 * records. Each callback record of the Record6A to Record6F kinds keeps a helper's address in its
 * first eight bytes. The Assign functions write that address, and the Invoke functions follow it
 * through GetDataSource to call a handler on the ResourceManagerDataSource held by a GCHandle.
 * AssignDataSourceHandle creates those handles and FreeDataSourceHandle releases them, so each
 * allocated handle needs one matching free. The Construct, Destroy and Delete functions wrap
 * initialize and teardown calls for fixed-size native objects, and AllocatePlacement with the
 * empty delete overloads lets objects be built in storage the caller already owns. A few managed
 * helpers convert migration strategies, order table formats by name, look up expanded state and
 * build a file-filter pattern.
 */
using Book;
using Kernel;
using Renderer;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Data.Handles.Group6;
using NativeLayouts;
using Story;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

internal partial class Module1
{
	/// <summary>
	/// Placement allocation: no memory is obtained and the caller's buffer A_1 comes back
	/// unchanged. The requested size A_0 is never checked, so the caller must supply storage large
	/// enough for the object. Every AllocatePlacement overload behaves this way; only the tag type
	/// differs, and it selects the overload.
	/// </summary>
	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, __clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Delete pattern: runs dtti on the object, then frees the 8-byte block only when bit 0 of A_1
	/// is set. With A_1 = 1 the object is torn down and released. With A_1 = 0 it is torn down but
	/// its storage stays with the caller, as for an object built by AllocatePlacement. The pointer
	/// is returned either way and must not be used after a free.
	/// </summary>
	internal unsafe static void* DeleteResUnmanaged(ResUnmanaged* A_0, uint A_1)
	{
		dtti((ahbt*)A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	/// <summary>
	/// Teardown only: the same dtti call as DeleteResUnmanaged, with no release, for objects whose
	/// storage is owned elsewhere.
	/// </summary>
	internal unsafe static void DestroyResUnmanaged([In][Out] ResUnmanaged* A_0)
	{
		dtti((ahbt*)A_0);
	}

	/// <summary>
	/// Initializes in place through dttf and returns the same pointer so construction can chain
	/// after placement allocation. ConstructResourceBase below makes the identical call for an
	/// ahbt.
	/// </summary>
	internal unsafe static ResUnmanaged* ConstructResUnmanaged([In][Out] ResUnmanaged* A_0)
	{
		dttf((LongRecord072*)A_0);
		return A_0;
	}

	internal unsafe static ahbt* ConstructResourceBase(ahbt* A_0)
	{
		dttf((LongRecord072*)A_0);
		return A_0;
	}

	/// <summary>
	/// Two-hop dispatch. The record's first eight bytes hold the helper address written by
	/// AssignThumbnailsChangedCallback. That address is read as an ahbv slot, GetDataSource turns
	/// the slot's value into the managed data source, and OnThumbnailsChanged receives A_1
	/// unchanged. The record must be assigned before any invoke.
	/// </summary>
	internal unsafe static void InvokeThumbnailsChanged([In][Out] Record6A* A_0, kjv* A_1)
	{
		GetDataSource((ahbv*)(*(long*)A_0)).OnThumbnailsChanged(A_1);
	}

	/// <summary>
	/// Stores the helper's address in the record's first eight bytes. The record does not own the
	/// helper, so the helper must outlive every invoke made through this record.
	/// </summary>
	internal unsafe static Record6A* AssignThumbnailsChangedCallback([In][Out] Record6A* A_0, [In][Out] ResourceManagerCallbackHelper* A_1)
	{
		*(long*)A_0 = (long)A_1;
		return A_0;
	}

	/// <summary>
	/// Same lookup as InvokeThumbnailsChanged, ending in OnRevisitResources with no argument.
	/// </summary>
	internal unsafe static void InvokeRevisitResources([In][Out] Record6B* A_0)
	{
		GetDataSource((ahbv*)(*(long*)A_0)).OnRevisitResources();
	}

	internal unsafe static Record6B* AssignRevisitResourcesCallback([In][Out] Record6B* A_0, [In][Out] ResourceManagerCallbackHelper* A_1)
	{
		*(long*)A_0 = (long)A_1;
		return A_0;
	}

	/// <summary>
	/// Stores the helper address in the same eight-byte layout as the other callback records.
	/// </summary>
	internal unsafe static Record6C* AssignRecord6CCallback([In][Out] Record6C* A_0, [In][Out] ResourceManagerCallbackHelper* A_1)
	{
		*(long*)A_0 = (long)A_1;
		return A_0;
	}

	/// <summary>
	/// Same lookup, ending in OnPopulateResources.
	/// </summary>
	internal unsafe static void InvokePopulateResources([In][Out] Record6D* A_0)
	{
		GetDataSource((ahbv*)(*(long*)A_0)).OnPopulateResources();
	}

	internal unsafe static Record6D* AssignPopulateResourcesCallback([In][Out] Record6D* A_0, [In][Out] ResourceManagerCallbackHelper* A_1)
	{
		*(long*)A_0 = (long)A_1;
		return A_0;
	}

	/// <summary>
	/// Same lookup, ending in OnUpdateSelection.
	/// </summary>
	internal unsafe static void InvokeUpdateSelection([In][Out] Record6E* A_0)
	{
		GetDataSource((ahbv*)(*(long*)A_0)).OnUpdateSelection();
	}

	internal unsafe static Record6E* AssignUpdateSelectionCallback([In][Out] Record6E* A_0, [In][Out] ResourceManagerCallbackHelper* A_1)
	{
		*(long*)A_0 = (long)A_1;
		return A_0;
	}

	/// <summary>
	/// Same lookup, ending in OnCategoryChanged.
	/// </summary>
	internal unsafe static void InvokeCategoryChanged([In][Out] Record6F* A_0)
	{
		GetDataSource((ahbv*)(*(long*)A_0)).OnCategoryChanged();
	}

	internal unsafe static Record6F* AssignCategoryChangedCallback([In][Out] Record6F* A_0, [In][Out] ResourceManagerCallbackHelper* A_1)
	{
		*(long*)A_0 = (long)A_1;
		return A_0;
	}

	/// <summary>
	/// Returns the expanded state of the first entry whose Path equals path and that has a child
	/// list. An entry with a null m_children is skipped even on a path match. The result is false
	/// for an empty list or when nothing matches, and a null list throws.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsResourceExpanded(List<ResourceManagerResource> resources, string path)
	{
		List<ResourceManagerResource>.Enumerator enumerator = resources.GetEnumerator();
		while (enumerator.MoveNext())
		{
			ResourceManagerResource current = enumerator.Current;
			// Path uses ordinal, case-sensitive string equality. Only entries of this list are
			// tested; entries under m_children are not searched.
			if (current.Path == path && current.m_children != null)
			{
				return current.IsExpanded;
			}
		}
		return false;
	}

	/// <summary>
	/// Reads the 64-bit slot at A_0 as a GCHandle and returns its target. A slot holding zero, as
	/// after FreeDataSourceHandle, cannot be converted and throws InvalidOperationException. A
	/// target of another type throws InvalidCastException at the cast.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ResourceManagerDataSource GetDataSource(ahbv* A_0)
	{
		IntPtr value = new IntPtr(*(long*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		return (ResourceManagerDataSource)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle in the slot and writes zero back, so the slot never refers to a released
	/// handle. A second call on the same slot reaches the conversion of zero and throws.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDataSourceHandle(ahbv* A_0)
	{
		IntPtr value = new IntPtr(*(long*)A_0);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)A_0 = 0L;
	}

	/// <summary>
	/// Copy-assignment that allocates a fresh handle to the same data source instead of copying the
	/// handle value. Source and target then each own an independent handle, and each needs its own
	/// FreeDataSourceHandle. A_0 is returned.
	/// </summary>
	[SpecialName]
	internal unsafe static ahbv* AssignDataSourceHandle(ahbv* A_0, ahbv* A_1)
	{
		IntPtr value = new IntPtr(*(long*)A_1);
		GCHandle gCHandle = (GCHandle)value;
		IntPtr value2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(long*)A_0 = (long)value2.ToPointer();
		return A_0;
	}

	/// <summary>
	/// Allocates a normal GCHandle for the data source and stores its value in the slot. The handle
	/// keeps the object from being collected until FreeDataSourceHandle runs.
	/// </summary>
	internal unsafe static ahbv* AssignDataSourceHandle(ahbv* A_0, [In][Out] ResourceManagerDataSource A_1)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(A_1);
		*(long*)A_0 = (long)value.ToPointer();
		return A_0;
	}

	/// <summary>
	/// Teardown only, passing the record to dttl as an ahcq view; DestroyBlock64Record22 does the
	/// same through dttk.
	/// </summary>
	internal unsafe static void DestroyBlock64Record81(Block64Record81* A_0)
	{
		dttl((ahcq*)A_0);
	}

	internal unsafe static void DestroyBlock64Record22([In][Out] Block64Record22* A_0)
	{
		dttk((ahcp*)A_0);
	}

	/// <summary>
	/// Same delete pattern as DeleteResUnmanaged, with ctkw as the teardown and a 16-byte block
	/// freed when bit 0 of A_1 is set.
	/// </summary>
	internal unsafe static void* DeleteCallbackHelper(ResourceManagerCallbackHelper* A_0, uint A_1)
	{
		ctkw(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 16uL);
		}
		return A_0;
	}

	/// <summary>
	/// Assignment that copies nothing: A_1 is ignored and A_0 comes back with its content
	/// unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static ahcj* AssignEmpty([In][Out] ahcj* A_0, ahcj* A_1)
	{
		return A_0;
	}

	/// <summary>
	/// Construction that writes nothing: the memory keeps its prior bytes and the pointer is
	/// returned as given.
	/// </summary>
	internal unsafe static ahcx* ConstructEmpty([In][Out] ahcx* A_0)
	{
		return A_0;
	}

	internal unsafe static NativeRecord104* ConstructEmpty([In][Out] NativeRecord104* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Same teardown as DeleteResUnmanaged (dtti, then an 8-byte free on bit 0), taking the ahbt
	/// pointer directly.
	/// </summary>
	internal unsafe static void* DeleteResourceBase(ahbt* A_0, uint A_1)
	{
		dtti(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	/// <summary>
	/// Copy-assignment between callback records. The eight-byte helper address is copied, so both
	/// records dispatch to the same helper. Unlike AssignDataSourceHandle, no new GCHandle is made.
	/// The overloads below do the same for the other record kinds.
	/// </summary>
	[SpecialName]
	internal unsafe static Record6F* AssignCategoryChangedCallback([In][Out] Record6F* A_0, Record6F* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	[SpecialName]
	internal unsafe static Record6E* AssignUpdateSelectionCallback([In][Out] Record6E* A_0, Record6E* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	[SpecialName]
	internal unsafe static Record6D* AssignPopulateResourcesCallback([In][Out] Record6D* A_0, Record6D* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	[SpecialName]
	internal unsafe static Record6C* AssignRecord6CCallback([In][Out] Record6C* A_0, Record6C* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	[SpecialName]
	internal unsafe static Record6B* AssignRevisitResourcesCallback([In][Out] Record6B* A_0, Record6B* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	[SpecialName]
	internal unsafe static Record6A* AssignThumbnailsChangedCallback([In][Out] Record6A* A_0, Record6A* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	/// <summary>
	/// Placement delete paired with the AllocatePlacement overload of the same tag. It does nothing
	/// because the storage came from the caller and is not freed here.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, adj.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, adj.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ge.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, it.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, sc.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, gn.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void DestroyOpaqueBlock89([In][Out] OpaqueBlock89* A_0)
	{
		dtwf((NativeBlock16_061*)A_0);
	}

	/// <summary>
	/// This and ConstructCppRecord8Byte24 both run dtwk on a Block8Record47 view, forwarding A_1
	/// and A_2 unchanged, so the two types share one initializer.
	/// </summary>
	internal unsafe static ahdz* ConstructBlock8RecordView([In][Out] ahdz* A_0, ahej* A_1, ahec* A_2)
	{
		dtwk((Block8Record47*)A_0, A_1, A_2);
		return A_0;
	}

	internal unsafe static CppRecord8Byte24* ConstructCppRecord8Byte24([In][Out] CppRecord8Byte24* A_0, ahej* A_1, ahec* A_2)
	{
		dtwk((Block8Record47*)A_0, A_1, A_2);
		return A_0;
	}

	/// <summary>
	/// Teardown only, through dtwl on a Blob16Bytes55 view.
	/// </summary>
	internal unsafe static void DestroyBlock16Record60([In][Out] Block16Record60* A_0)
	{
		dtwl((Blob16Bytes55*)A_0);
	}

	internal unsafe static void delete(void* A_0, void* A_1, aer.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, aer.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Initializes through dtxa on a NativeHandlePine view and returns the same pointer.
	/// </summary>
	internal unsafe static ahex* ConstructHandleHolder([In][Out] ahex* A_0)
	{
		dtxa((NativeHandlePine*)A_0);
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, aey.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, aey.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, yx.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, so.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, ii.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ii.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Maps each of the four named Book values to the like-named Data value. Any other value, such
	/// as (Book.MasterMigrationStrategy)99, becomes MigrateByIdentity instead of throwing.
	/// </summary>
	internal static Velmelia.Interop.Persona.Data.MasterMigrationStrategy ToDataMigrationStrategy(Book.MasterMigrationStrategy strategy)
	{
		return strategy switch
		{
			Book.MasterMigrationStrategy.Off => Velmelia.Interop.Persona.Data.MasterMigrationStrategy.Off, 
			Book.MasterMigrationStrategy.CopyUnmatched => Velmelia.Interop.Persona.Data.MasterMigrationStrategy.CopyUnmatched, 
			Book.MasterMigrationStrategy.MigrateByIdentity => Velmelia.Interop.Persona.Data.MasterMigrationStrategy.MigrateByIdentity, 
			Book.MasterMigrationStrategy.MigrateAdoptingEqual => Velmelia.Interop.Persona.Data.MasterMigrationStrategy.MigrateAdoptingEqual, 
			_ => Velmelia.Interop.Persona.Data.MasterMigrationStrategy.MigrateByIdentity, 
		};
	}

	/// <summary>
	/// Reverse mapping with the same fallback. A named value survives a round trip unchanged, while
	/// an unnamed value comes back as MigrateByIdentity.
	/// </summary>
	internal static Book.MasterMigrationStrategy ToBookMigrationStrategy(Velmelia.Interop.Persona.Data.MasterMigrationStrategy strategy)
	{
		return strategy switch
		{
			Velmelia.Interop.Persona.Data.MasterMigrationStrategy.Off => Book.MasterMigrationStrategy.Off, 
			Velmelia.Interop.Persona.Data.MasterMigrationStrategy.CopyUnmatched => Book.MasterMigrationStrategy.CopyUnmatched, 
			Velmelia.Interop.Persona.Data.MasterMigrationStrategy.MigrateByIdentity => Book.MasterMigrationStrategy.MigrateByIdentity, 
			Velmelia.Interop.Persona.Data.MasterMigrationStrategy.MigrateAdoptingEqual => Book.MasterMigrationStrategy.MigrateAdoptingEqual, 
			_ => Book.MasterMigrationStrategy.MigrateByIdentity, 
		};
	}

	/// <summary>
	/// Construct, delete and destroy for SynchronizeChaptersUnmanaged: dkss initializes, dksr tears
	/// down, and the delete form frees a 24-byte block when bit 0 is set.
	/// </summary>
	internal unsafe static SynchronizeChaptersUnmanaged* ConstructSynchronizeChapters([In][Out] SynchronizeChaptersUnmanaged* A_0)
	{
		dkss((NativeBuffer3*)A_0);
		return A_0;
	}

	internal unsafe static void* DeleteSynchronizeChapters(SynchronizeChaptersUnmanaged* A_0, uint A_1)
	{
		dksr((NativeBuffer3*)A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 24uL);
		}
		return A_0;
	}

	internal unsafe static void DestroySynchronizeChapters([In][Out] SynchronizeChaptersUnmanaged* A_0)
	{
		dksr((NativeBuffer3*)A_0);
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, tg.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, bb.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Initializes through dubl on a NativeBlock087 view and returns the same pointer.
	/// </summary>
	internal unsafe static NativeRecordBase* ConstructNativeRecordBase(NativeRecordBase* A_0)
	{
		dubl((NativeBlock087*)A_0);
		return A_0;
	}

	/// <summary>
	/// Delete pattern with duba as the teardown and an 8-byte free on bit 0.
	/// </summary>
	internal unsafe static void* DeleteFormatHolder(ahfz* A_0, uint A_1)
	{
		duba(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void* DeleteNativeFormatData(NativeFormatData* A_0, uint A_1)
	{
		duaw(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	/// <summary>
	/// NativeRecord133 is torn down through dslp on its NativeRecordBase view.
	/// DeleteNativeRecordBase makes the same call, so both release through one routine.
	/// </summary>
	internal unsafe static void* DeleteNativeRecord133(NativeRecord133* A_0, uint A_1)
	{
		dslp((NativeRecordBase*)A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, gf.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, gf.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Sort comparison by Name using string.Compare, which is culture-sensitive and case-sensitive.
	/// "Alpha" against "Beta" gives a negative value. A null Name sorts before any other and two
	/// nulls compare equal. right.Name is read first, so a null right argument throws before left
	/// is touched.
	/// </summary>
	internal static int OrderTableFormatBy(TableFormatWrapper left, TableFormatWrapper right)
	{
		string name = right.Name;
		return string.Compare(left.Name, name);
	}

	internal unsafe static void* DeleteNativeRecordBase(NativeRecordBase* A_0, uint A_1)
	{
		dslp(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, adi.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, adi.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, lx.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, lx.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, afy.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, afy.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, afr.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, abc.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, abc.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Initializes through duhq on a NativeBlock0813 view.
	/// </summary>
	internal unsafe static kpf* ConstructTextStyleBase([In][Out] kpf* A_0)
	{
		duhq((NativeBlock0813*)A_0);
		return A_0;
	}

	/// <summary>
	/// Each style getter views the data source as a kpf, passes it to dgsu, and returns one
	/// accessor's result on what dgsu yields. Here that accessor is duae. The U1 marshalling
	/// returns each bool as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStyleFlag1(TextStyleDataSourceUnmanaged* A_0)
	{
		return duae(dgsu((kpf*)A_0));
	}

	/// <summary>
	/// Same route through dgsu, returning dgoz's StyleType.
	/// </summary>
	internal unsafe static StyleType GetStyleType(TextStyleDataSourceUnmanaged* A_0)
	{
		return dgoz(dgsu((kpf*)A_0));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStyleFlag2(TextStyleDataSourceUnmanaged* A_0)
	{
		return duhg(dgsu((kpf*)A_0));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStyleFlag3(TextStyleDataSourceUnmanaged* A_0)
	{
		return duif(dgsu((kpf*)A_0));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStyleFlag4(TextStyleDataSourceUnmanaged* A_0)
	{
		return duie(dgsu((kpf*)A_0));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetStyleFlag5(TextStyleDataSourceUnmanaged* A_0)
	{
		return duhh(dgsu((kpf*)A_0));
	}

	/// <summary>
	/// Same route, returning duid's int unchanged.
	/// </summary>
	internal unsafe static int GetStyleValue(TextStyleDataSourceUnmanaged* A_0)
	{
		return duid(dgsu((kpf*)A_0));
	}

	/// <summary>
	/// Initializes through duhn on a NativeBlock0763 view.
	/// </summary>
	internal unsafe static dis* ConstructStyleHolder([In][Out] dis* A_0)
	{
		duhn((NativeBlock0763*)A_0);
		return A_0;
	}

	/// <summary>
	/// Delete pattern with dgsv as the teardown. DestroyTextStyleDataSource below runs only the
	/// dgsv step.
	/// </summary>
	internal unsafe static void* DeleteTextStyleDataSource(TextStyleDataSourceUnmanaged* A_0, uint A_1)
	{
		dgsv((kpf*)A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void DestroyTextStyleDataSource([In][Out] TextStyleDataSourceUnmanaged* A_0)
	{
		dgsv((kpf*)A_0);
	}

	internal unsafe static void delete(void* A_0, void* A_1, ft.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ft.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Initializes through duip; ConstructRecord113Holder below does the same with dthn.
	/// </summary>
	internal unsafe static uof* ConstructNativeBlock079Holder([In][Out] uof* A_0)
	{
		duip((NativeBlock079*)A_0);
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, oh.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, oh.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static uep* ConstructRecord113Holder([In][Out] uep* A_0)
	{
		dthn((Record113*)A_0);
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, fa.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, fa.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, fg.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, fg.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, vf.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, vf.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, zz.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, zz.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, up.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, up.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Delete pattern with dumq as the teardown and an 8-byte free on bit 0.
	/// </summary>
	internal unsafe static void* DeleteNativeObject(kpv* A_0, uint A_1)
	{
		dumq(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, ada.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ada.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, lm.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, lm.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, fv.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ya.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, mk.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, aav.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, vi.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, afs.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, zq.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, nw.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, nw.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, yd.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, dw.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, dw.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, mz.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, lo.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, lo.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, cv.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, dy.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ow.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ji.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, rz.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Both FileExportOptionsChanges types are torn down by the same dvjd call on an egk view.
	/// </summary>
	internal unsafe static void DestroyFileExportOptionsChanges([In][Out] FileExportOptionsChanges* A_0)
	{
		dvjd((egk*)A_0);
	}

	internal unsafe static void DestroyFileExportOptionsChanges2([In][Out] FileExportOptionsChanges2* A_0)
	{
		dvjd((egk*)A_0);
	}

	/// <summary>
	/// Initializes through dvgo on a Slot067 view; ConstructNativeController does the same with
	/// dvil.
	/// </summary>
	internal unsafe static NativeRecord106* ConstructNativeRecord106([In][Out] NativeRecord106* A_0)
	{
		dvgo((Slot067*)A_0);
		return A_0;
	}

	internal unsafe static NativeController* ConstructNativeController([In][Out] NativeController* A_0)
	{
		dvil((NativeHandle040*)A_0);
		return A_0;
	}

	/// <summary>
	/// Teardown through dtbu on a dim view. DeleteLongValueHolder uses the same call for agqp, and
	/// ConstructLongValueHolder initializes dim through dvjf.
	/// </summary>
	internal unsafe static void DestroyLongValueHolder([In][Out] ahve* A_0)
	{
		dtbu((dim*)A_0);
	}

	/// <summary>
	/// Each holder destroy in this run passes the holder to the teardown for its NativeBlock type
	/// and frees nothing.
	/// </summary>
	internal unsafe static void DestroyNativeBlock0313Holder([In][Out] ahvf* A_0)
	{
		dvgf((NativeBlock0313*)A_0);
	}

	internal unsafe static void DestroyNativeBlock0773Holder([In][Out] pxr* A_0)
	{
		dviu((NativeBlock0773*)A_0);
	}

	internal unsafe static void DestroyNativeBlock0272Holder([In][Out] ahvg* A_0)
	{
		dvfy((NativeBlock0272*)A_0);
	}

	internal unsafe static void DestroyNativeBlock0232Holder([In][Out] ahvh* A_0)
	{
		dvfr((NativeBlock0232*)A_0);
	}

	internal unsafe static void DestroyNativeBlock040Holder([In][Out] ahvi* A_0)
	{
		dvfm((NativeBlock040*)A_0);
	}

	internal unsafe static void DestroyNativeBlock0422Holder([In][Out] ahvj* A_0)
	{
		dvfh((NativeBlock0422*)A_0);
	}

	internal unsafe static void DestroyNativeBlock0292Holder([In][Out] ahvk* A_0)
	{
		dvgw((NativeBlock0292*)A_0);
	}

	internal unsafe static void DestroyNativeBlock038Holder([In][Out] ahvl* A_0)
	{
		dveb((NativeBlock038*)A_0);
	}

	/// <summary>
	/// Initializes through dvhm; ConstructLongValueBlock090Holder does the same with dvij.
	/// </summary>
	internal unsafe static ahvm* ConstructNativeHandle101Holder([In][Out] ahvm* A_0)
	{
		dvhm((NativeHandle101*)A_0);
		return A_0;
	}

	internal unsafe static eyn* ConstructLongValueBlock090Holder([In][Out] eyn* A_0)
	{
		dvij((LongValueBlock090*)A_0);
		return A_0;
	}

	[SpecialName]
	internal unsafe static acoj* AssignEmpty([In][Out] acoj* A_0, acoj* A_1)
	{
		return A_0;
	}

	internal unsafe static dim* ConstructLongValueHolder(dim* A_0)
	{
		dvjf((LongValueBlock111*)A_0);
		return A_0;
	}

	/// <summary>
	/// Delete form of DestroyNativeBlock0773Holder: the same dviu teardown, plus an 8-byte free
	/// when bit 0 is set.
	/// </summary>
	internal unsafe static void* DeleteNativeBlock0773Holder(pxr* A_0, uint A_1)
	{
		dviu((NativeBlock0773*)A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	/// <summary>
	/// An agqp object is torn down as a dim through dtbu before the optional 8-byte free.
	/// </summary>
	internal unsafe static void* DeleteLongValueHolder(agqp* A_0, uint A_1)
	{
		dtbu((dim*)A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	/// <summary>
	/// Delete pattern with dvjg as the teardown.
	/// </summary>
	internal unsafe static void* DeleteNativeValueObject(rnx* A_0, uint A_1)
	{
		dvjg(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, mp.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, mp.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Initializes through dvoc; the next two constructors do the same with dvog and dvol.
	/// </summary>
	internal unsafe static aiay* ConstructNativeBlock0522Holder([In][Out] aiay* A_0)
	{
		dvoc((NativeBlock0522*)A_0);
		return A_0;
	}

	internal unsafe static iih* ConstructNativeBlock060Holder([In][Out] iih* A_0)
	{
		dvog((NativeBlock060*)A_0);
		return A_0;
	}

	internal unsafe static aiaz* ConstructNativeBlock1132Holder([In][Out] aiaz* A_0)
	{
		dvol((NativeBlock1132*)A_0);
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, bx.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, bx.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, lv.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, lv.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Delete pattern with dvok as the teardown.
	/// </summary>
	internal unsafe static void* DeleteNativeBlockOwner(aiba* A_0, uint A_1)
	{
		dvok(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, va.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, va.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Delete pattern with dvpw as the teardown.
	/// </summary>
	internal unsafe static void* DeleteSizedRecord47(SizedRecord47* A_0, uint A_1)
	{
		dvpw(A_0);
		if ((A_1 & 1U) != 0U)
		{
			delete(A_0, 8uL);
		}
		return A_0;
	}

	internal unsafe static void delete(void* A_0, void* A_1, vx.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, vx.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	internal unsafe static void delete(void* A_0, void* A_1, ma.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* AllocatePlacement(ulong A_0, void* A_1, ma.__clr_placement_new_t A_2)
	{
		return A_1;
	}

	/// <summary>
	/// Joins extensions into a semicolon-separated wildcard pattern, prefixing each with "*.".
	/// {"png","jpg"} gives "*.png;*.jpg" and a single entry gives "*.png". An empty list gives an
	/// empty string and a null list throws. A null entry formats as empty, producing "*.".
	/// </summary>
	internal static string BuildFilterExtensionList(List<string> A_0)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Marks the first entry, which gets no separator. It is cleared after the first append, so
		// every later entry is preceded by ";".
		bool flag = true;
		List<string>.Enumerator enumerator = A_0.GetEnumerator();
		if (enumerator.MoveNext())
		{
			do
			{
				string current = enumerator.Current;
				if (flag)
				{
					stringBuilder.AppendFormat("*.{0}", current);
					flag = false;
				}
				else
				{
					stringBuilder.AppendFormat(";*.{0}", current);
				}
			}
			while (enumerator.MoveNext());
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Assignment that leaves A_0 unchanged and ignores A_1.
	/// </summary>
	[SpecialName]
	internal unsafe static aide* AssignEmpty(aide* A_0, aide* A_1)
	{
		return A_0;
	}

	/// <summary>
	/// Teardown through detu on a Font view of the match.
	/// </summary>
	internal unsafe static void DestroyFontMatch([In][Out] FontMatch* A_0)
	{
		detu((Font*)A_0);
	}

	/// <summary>
	/// Placement delete for the ru tag; nothing is freed because the caller owns the storage.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, ru.__clr_placement_new_t A_2)
	{
	}
}
