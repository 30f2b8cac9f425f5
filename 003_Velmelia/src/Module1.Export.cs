/*
 * Supports export and document rendering by bridging managed code and native memory. Most helpers
 * view a native pointer as another layout and pass it to a teardown or construction routine, copy
 * eight-byte handle values, or return the caller's address for placement allocation. Delete
 * variants add a sized delete, chosen by bit 0 of flags. A DocumentRenderControl reaches native
 * code as a GCHandle stored in an aqxn slot: AllocControlHandle or CopyHandle create it,
 * GetRenderControl reads it and FreeHandle releases it once. Managed helpers map export formats to
 * renderer codes, filter EPUB areas, normalize angles, convert separators, search the visual tree
 * and gate scheduling.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Media;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Export = Velmelia.Interop.Persona.Export;

internal partial class Module1
{
	/// <summary>
	/// Copies the handle as one 64-bit value, which covers the whole struct only when it is eight
	/// bytes long. No native copy routine runs and source is unchanged. Returning target lets the
	/// result be used or chained like an assignment expression.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agv.__l2.WillowToken* AssignFrom(agv.__l2.WillowToken* target, agv.__l2.WillowToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Handle counterpart of the token copy above. Each namespace that follows pairs a Token and a
	/// Handle overload with the same eight-byte copy, so changing the size of either struct means
	/// changing its overload too.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agv.__l2.WillowHandle* AssignFrom(agv.__l2.WillowHandle* target, agv.__l2.WillowHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ahd.__l2.EchoToken* AssignFrom(ahd.__l2.EchoToken* target, ahd.__l2.EchoToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ahd.__l2.EchoHandle* AssignFrom(ahd.__l2.EchoHandle* target, ahd.__l2.EchoHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agy.__l2.ZephyrToken* AssignFrom(agy.__l2.ZephyrToken* target, agy.__l2.ZephyrToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agy.__l2.ZephyrHandle* AssignFrom(agy.__l2.ZephyrHandle* target, agy.__l2.ZephyrHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aha.__l2.BasilToken* AssignFrom(aha.__l2.BasilToken* target, aha.__l2.BasilToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aha.__l2.BasilHandle* AssignFrom(aha.__l2.BasilHandle* target, aha.__l2.BasilHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agz.__l2.AtlasToken* AssignFrom(agz.__l2.AtlasToken* target, agz.__l2.AtlasToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agz.__l2.AtlasHandle* AssignFrom(agz.__l2.AtlasHandle* target, agz.__l2.AtlasHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ahc.__l2.DuneToken* AssignFrom(ahc.__l2.DuneToken* target, ahc.__l2.DuneToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ahc.__l2.DuneHandle* AssignFrom(ahc.__l2.DuneHandle* target, ahc.__l2.DuneHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agw.__l2.XenonToken* AssignFrom(agw.__l2.XenonToken* target, agw.__l2.XenonToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agw.__l2.XenonHandle* AssignFrom(agw.__l2.XenonHandle* target, agw.__l2.XenonHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Matches the placement allocation below, which takes no memory of its own, so there is
	/// nothing to give back and the body stays empty. The tag argument only selects this overload.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* where, afd.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns _Where unchanged and ignores size, so the caller supplies and owns the storage and
	/// must make it at least size bytes. A null _Where comes back as null.
	/// </summary>
	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, afd.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Adds one full turn only to negative angles: -90 becomes 270 and 45 stays 45. There is a
	/// single addition, so -450 comes back as -90 and 360 or more is returned as given. A 0 to 360
	/// result therefore needs input from -360 up to just below 360.
	/// </summary>
	internal static double NormalizeAngle(double angle)
	{
		double num;
		// Zero counts as non-negative and is returned unchanged.
		if (angle >= 0.0)
		{
			num = angle;
		}
		else
		{
			num = angle + (double)360;
		}
		return num;
	}

	/// <summary>
	/// Release helpers like this one view the pointer as the layout their routine takes and hand it
	/// over. They then return the same pointer so the caller can chain on it.
	/// </summary>
	internal static unsafe Kernel.NativeBlock0482* ReleaseAkgd(Kernel.NativeBlock0482* this_)
	{
		ecca((Kernel.Record009*)this_);
		return this_;
	}

	/// <summary>
	/// The teardown runs first in every case. Only when bit 0 of flags is set is the pointer then
	/// passed, with its 32-byte size, to the two-argument delete. Flags 0 or 2 tear down only, and
	/// flags 1 or 3 also delete. The pointer is returned either way.
	/// </summary>
	internal static unsafe void* DeletePointLight(Renderer.PhongBevelFilterEffect.PointLight* this_, uint flags)
	{
		ebyi(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	/// <summary>
	/// The Iris through Juniper pairs repeat the eight-byte value copy, so any of these structs
	/// longer than eight bytes would be copied only in part.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agh.__l2.IrisToken* AssignFrom(agh.__l2.IrisToken* target, agh.__l2.IrisToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agh.__l2.IrisHandle* AssignFrom(agh.__l2.IrisHandle* target, agh.__l2.IrisHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agm.__l2.NickelToken* AssignFrom(agm.__l2.NickelToken* target, agm.__l2.NickelToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agm.__l2.NickelHandle* AssignFrom(agm.__l2.NickelHandle* target, agm.__l2.NickelHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agn.__l2.OpalToken* AssignFrom(agn.__l2.OpalToken* target, agn.__l2.OpalToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agn.__l2.OpalHandle* AssignFrom(agn.__l2.OpalHandle* target, agn.__l2.OpalHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agj.__l2.KelpToken* AssignFrom(agj.__l2.KelpToken* target, agj.__l2.KelpToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agj.__l2.KelpHandle* AssignFrom(agj.__l2.KelpHandle* target, agj.__l2.KelpHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agl.__l2.MapleToken* AssignFrom(agl.__l2.MapleToken* target, agl.__l2.MapleToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agl.__l2.MapleHandle* AssignFrom(agl.__l2.MapleHandle* target, agl.__l2.MapleHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agk.__l2.LumenToken* AssignFrom(agk.__l2.LumenToken* target, agk.__l2.LumenToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agk.__l2.LumenHandle* AssignFrom(agk.__l2.LumenHandle* target, agk.__l2.LumenHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agi.__l2.JuniperToken* AssignFrom(agi.__l2.JuniperToken* target, agi.__l2.JuniperToken* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe agi.__l2.JuniperHandle* AssignFrom(agi.__l2.JuniperHandle* target, agi.__l2.JuniperHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Same pass-through as every AllocatePlacement overload in this class; only the tag type
	/// differs.
	/// </summary>
	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, acx.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ke.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Unlike the pointer-returning release helpers, this one and the other void Release methods
	/// return nothing, so they cannot be chained.
	/// </summary>
	internal static unsafe void ReleaseAqnq(Kernel.aqnq* this_)
	{
		echd((Kernel.aqnv*)this_);
	}

	/// <summary>
	/// The notification is torn down through the routine for its Kernel.Notification view.
	/// </summary>
	internal static unsafe void ReleaseEditLayerDescriptionNotification(EditLayerDescriptionNotification* this_)
	{
		ecjc((Kernel.Notification*)this_);
	}

	internal static unsafe Kernel.aqnv* ReleaseAqnv(Kernel.aqnv* this_)
	{
		echn((Kernel.NativeHandle123*)this_);
		return this_;
	}

	/// <summary>
	/// Same shape as DeletePointLight: teardown first, then the delete only when bit 0 of flags is
	/// set. The size passed is specific to each type, here 8 bytes.
	/// </summary>
	internal static unsafe void* DeleteAqnk(Kernel.aqnk* this_, uint flags)
	{
		ecfq(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, be.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, be.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void ReleaseAqpc(ATL.aqpc* this_)
	{
		ecmf((ATL.aqpp*)this_);
	}

	/// <summary>
	/// Replaces every forward slash with the platform separator. On Windows "a/b/c" becomes a\b\c,
	/// and where the separator is already '/' the string comes back unchanged. Backslashes are left
	/// alone, and a null path throws NullReferenceException.
	/// </summary>
	internal static string ToPlatformPath(string path)
	{
		return path.Replace('/', System.IO.Path.DirectorySeparatorChar);
	}

	internal static unsafe Kernel.aijr* ReleaseAijr(Kernel.aijr* this_)
	{
		ecob((Kernel.Record114*)this_);
		return this_;
	}

	internal static unsafe Kernel.tys* ReleaseTys(Kernel.tys* this_)
	{
		ecou((Kernel.NativeBlock0133*)this_);
		return this_;
	}

	/// <summary>
	/// The 8-byte Delete helpers differ from one another only in the teardown routine they call.
	/// </summary>
	internal static unsafe void* DeleteMfc(Kernel.mfc* this_, uint flags)
	{
		ecol(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void* DeleteAqps(Kernel.aqps* this_, uint flags)
	{
		ecpa(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void ReleaseAnow(NativeLayouts.Block16Record77* this_)
	{
		ecpu((NativeLayouts.Blob16Bytes72*)this_);
	}

	/// <summary>
	/// Builds the object in place. The storage, viewed as anju, goes to ecpx together with both
	/// arguments, and the storage pointer comes back as a constructor result would.
	/// </summary>
	internal static unsafe NativeLayouts.CppRecord8Byte42* ConstructAnca(NativeLayouts.CppRecord8Byte42* this_, NativeLayouts.ango* first, NativeLayouts.angp* second)
	{
		ecpx((NativeLayouts.anju*)this_, first, second);
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, rf.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, rf.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, la.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe Kernel.acms* ReleaseAcms(Kernel.acms* this_)
	{
		ecrn((Kernel.Slot062*)this_);
		return this_;
	}

	internal static unsafe Kernel.cdr* ReleaseCdr(Kernel.cdr* this_)
	{
		ecrs((Kernel.NativeHandle039*)this_);
		return this_;
	}

	internal static unsafe Kernel.pxk* ReleasePxk(Kernel.pxk* this_)
	{
		ecrq((Kernel.NativeRecord0782*)this_);
		return this_;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abe.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, bu.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ym.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The five FillBaseTarget value deleters that follow share the 32-byte size, and each calls
	/// its own teardown routine, ectc through ectg in turn.
	/// </summary>
	internal static unsafe void* DeleteHatchUnitValue(Affinity.FillBaseTarget.HatchUnitValue* this_, uint flags)
	{
		ectc(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	internal static unsafe void* DeleteContentTypeValue(Affinity.FillBaseTarget.ContentTypeValue* this_, uint flags)
	{
		ectd(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	internal static unsafe void* DeleteBitmapSamplerValue(Affinity.FillBaseTarget.BitmapSamplerValue* this_, uint flags)
	{
		ecte(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	internal static unsafe void* DeleteBitmapExtendValue(Affinity.FillBaseTarget.BitmapExtendValue* this_, uint flags)
	{
		ectf(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	internal static unsafe void* DeleteTypeValue(Affinity.FillBaseTarget.TypeValue* this_, uint flags)
	{
		ectg(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, gh.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gh.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Only EPUB restricts areas; every other format returns true for every area. For EPUB, areas 4
	/// and 5 and any value of 10 or more are refused. So area 3 gives true, areas 5 and 12 give
	/// false, and a negative value passes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAreaExportable(Export.ExportFormat format, Affinity.ExportBaseTarget.ExportArea area, DocumentSelection selection)
	{
		if (format == Export.ExportFormat.EPUB)
		{
			switch (area)
			{
			case (Affinity.ExportBaseTarget.ExportArea)4:
			case (Affinity.ExportBaseTarget.ExportArea)5:
				return false;
			default:
				// Values from 10 up are refused together with 4 and 5, while 0 to 3 and 6 to 9
				// pass.
				if ((int)area >= 10)
				{
					return false;
				}
				return true;
			}
		}
		return true;
	}

	/// <summary>
	/// Writes the renderer's numeric file-type code through the pointer and returns true when the
	/// format has one. The codes do not follow format order (JPEG 0, PNG 1, PDF 6, PSD 7), so the
	/// table cannot be replaced by a cast. Unlisted formats return false and leave *fileType
	/// unwritten, so callers must check the result before reading it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetRendererFileType(Export.ExportFormat format, Renderer.ExportFileType* fileType)
	{
		switch (format)
		{
		case Export.ExportFormat.PNG:
			*fileType = (Renderer.ExportFileType)1;
			return true;
		case Export.ExportFormat.JPEG:
			*fileType = (Renderer.ExportFileType)0;
			return true;
		case Export.ExportFormat.GIF:
			*fileType = (Renderer.ExportFileType)2;
			return true;
		case Export.ExportFormat.TIFF:
			*fileType = (Renderer.ExportFileType)3;
			return true;
		case Export.ExportFormat.PSD:
			*fileType = (Renderer.ExportFileType)7;
			return true;
		case Export.ExportFormat.PDF:
			*fileType = (Renderer.ExportFileType)6;
			return true;
		case Export.ExportFormat.SVG:
			*fileType = (Renderer.ExportFileType)4;
			return true;
		case Export.ExportFormat.WMF:
			*fileType = (Renderer.ExportFileType)9;
			return true;
		case Export.ExportFormat.EPS:
			*fileType = (Renderer.ExportFileType)5;
			return true;
		case Export.ExportFormat.EXR:
			*fileType = (Renderer.ExportFileType)10;
			return true;
		case Export.ExportFormat.HDR:
			*fileType = (Renderer.ExportFileType)11;
			return true;
		case Export.ExportFormat.TGA:
			*fileType = (Renderer.ExportFileType)12;
			return true;
		// Plugin leaves the switch and reaches the trailing return false. That is the same outcome
		// as the default branch, with *fileType likewise left unwritten.
		case Export.ExportFormat.Plugin:
			break;
		case Export.ExportFormat.EPUB:
			*fileType = (Renderer.ExportFileType)14;
			return true;
		case Export.ExportFormat.DWG:
			*fileType = (Renderer.ExportFileType)15;
			return true;
		case Export.ExportFormat.DXF:
			*fileType = (Renderer.ExportFileType)16;
			return true;
		case Export.ExportFormat.FlowingEPub:
			*fileType = (Renderer.ExportFileType)17;
			return true;
		default:
			return false;
		}
		return false;
	}

	internal static unsafe void ReleaseAqsi(Kernel.aqsi* this_)
	{
		dvfh((Kernel.NativeBlock0422*)this_);
	}

	internal static unsafe Kernel.NativeBlock0422* ReleaseAhvn(Kernel.NativeBlock0422* this_)
	{
		ecya((Kernel.LongValueBlock119*)this_);
		return this_;
	}

	internal static unsafe void* DeleteDib(Kernel.dib* this_, uint flags)
	{
		dllm(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, db.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, db.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* where, mf.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, mf.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void ReleasePopupMenuAttribute(Affinity.PopupMenuAttribute* this_)
	{
		edar((Kernel.Reflected.Attribute*)this_);
	}

	internal static unsafe void delete(void* pointer, void* where, lk.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, lk.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gp.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Passes a 200-byte size, the largest of the Delete helpers in this class.
	/// </summary>
	internal static unsafe void* DeleteColourWheelRenderer(ColourWheelRenderer* this_, uint flags)
	{
		edau(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 200uL);
		}
		return this_;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, nj.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The container and its iterator both reach edcx through the Kernel.aqvk view, so one routine
	/// tears down either.
	/// </summary>
	internal static unsafe void ReleaseAqvi(aqvi* this_)
	{
		edcx((Kernel.aqvk*)this_);
	}

	internal static unsafe void ReleaseAqviIterator(aqvi.iterator* this_)
	{
		edcx((Kernel.aqvk*)this_);
	}

	/// <summary>
	/// Unlike the eight-byte AssignFrom copies, this iterator copy is delegated to gbnf, so
	/// whatever that routine does on copy is kept.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aqvi.iterator* AssignIterator(aqvi.iterator* target, aqvi.iterator* source)
	{
		gbnf((Kernel.aqvk*)target, (Kernel.aqvk*)source);
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.aqwv* AssignFrom(NativeLayouts.aqwv* target, NativeLayouts.aqwv* source)
	{
		return target;
	}

	internal static unsafe void* DeleteApac(Kernel.KernelHandleApac* this_, uint flags)
	{
		ebax(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, acp.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, acp.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Returns the same pointer under the interface type, with no adjustment.
	/// </summary>
	internal static unsafe IDocumentRenderWindowCallbacks* AsCallbacksPointer(IDocumentRenderWindowCallbacks* this_)
	{
		return this_;
	}

	/// <summary>
	/// The search starts from the parent, so obj itself is never returned even when it is a
	/// DocumentViewScrollView. It climbs with VisualTreeHelper.GetParent until a match or the root,
	/// and returns null when none is found. GetParent accepts only Visual or Visual3D objects and
	/// throws InvalidOperationException for anything else.
	/// </summary>
	internal static DocumentViewScrollView FindDocumentViewAncestor(DependencyObject obj)
	{
		obj = VisualTreeHelper.GetParent(obj);
		DocumentViewScrollView documentViewScrollView = null;
		if (obj != null)
		{
			do
			{
				documentViewScrollView = obj as DocumentViewScrollView;
				if (documentViewScrollView != null)
				{
					break;
				}
				obj = VisualTreeHelper.GetParent(obj);
			}
			while (obj != null);
		}
		return documentViewScrollView;
	}

	internal static unsafe Kernel.aqxo* ReleaseAqxo(Kernel.aqxo* this_)
	{
		dlli((Kernel.Slot023*)this_);
		return this_;
	}

	/// <summary>
	/// The aqxp container and its iterator share the dknw teardown through the Kernel.eaq view.
	/// </summary>
	internal static unsafe void ReleaseAqxp(aqxp* this_)
	{
		dknw((Kernel.eaq*)this_);
	}

	internal static unsafe void ReleaseAqxpIterator(aqxp.iterator* this_)
	{
		dknw((Kernel.eaq*)this_);
	}

	/// <summary>
	/// The first eight bytes of aqxn hold the handle value written by AllocControlHandle or
	/// CopyHandle. Converting it back and reading Target gives the control without pinning it. A
	/// slot zeroed by FreeHandle makes the GCHandle conversion throw InvalidOperationException, and
	/// a target of another type makes the cast throw InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe DocumentRenderControl GetRenderControl(aqxn* this_)
	{
		IntPtr value = new IntPtr(*(long*)this_);
		GCHandle gchandle = (GCHandle)value;
		return (DocumentRenderControl)gchandle.Target;
	}

	/// <summary>
	/// Freeing the handle lets the control be collected, and zeroing the slot marks it empty. Each
	/// handle needs exactly one FreeHandle, because a second call reads the zero value and the
	/// GCHandle conversion throws InvalidOperationException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(aqxn* this_)
	{
		IntPtr value = new IntPtr(*(long*)this_);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)this_ = 0L;
	}

	/// <summary>
	/// Allocates a new handle to the same control rather than copying the eight bytes. Source and
	/// target then own separate handles, and each must get its own FreeHandle. Target's old slot
	/// value is overwritten without being freed, so target is expected to hold no live handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aqxn* CopyHandle(aqxn* target, aqxn* source)
	{
		IntPtr value = new IntPtr(*(long*)source);
		GCHandle value2 = (GCHandle)value;
		IntPtr value3 = (IntPtr)GCHandle.Alloc(value2.Target);
		*(long*)target = (long)value3;
		return target;
	}

	/// <summary>
	/// GCHandle.Alloc with one argument makes a normal, unpinned handle. It keeps t reachable while
	/// the native slot holds it, until FreeHandle releases it.
	/// </summary>
	internal static unsafe aqxn* AllocControlHandle(aqxn* target, DocumentRenderControl t)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(t);
		*(long*)target = (long)value;
		return target;
	}

	/// <summary>
	/// Iterator copy for aqxp, delegated to dnis over the Kernel.eaq view, mirroring AssignIterator
	/// for aqvi.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aqxp.iterator* AssignIterator2(aqxp.iterator* target, aqxp.iterator* source)
	{
		dnis((Kernel.eaq*)target, (Kernel.eaq*)source);
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.aglc* AssignFrom(NativeLayouts.aglc* target, NativeLayouts.aglc* source)
	{
		return target;
	}

	internal static unsafe void delete(void* pointer, void* where, bj.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, bj.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe Kernel.kpl* ReleaseKpl(Kernel.kpl* this_)
	{
		edqi((Kernel.Record003*)this_);
		return this_;
	}

	internal static unsafe void ReleaseAqzr(Kernel.aqzr* this_)
	{
		edqh((Kernel.NativeBlock0113*)this_);
	}

	internal static unsafe void ReleaseAqzs(Kernel.aqzs* this_)
	{
		edqe((Kernel.NativeBlock0062*)this_);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe Velmelia.Interop.Persona.Data.aok.__l2.aqzp* AssignFrom(Velmelia.Interop.Persona.Data.aok.__l2.aqzp* target, Velmelia.Interop.Persona.Data.aok.__l2.aqzp* source)
	{
		return target;
	}

	internal static unsafe Kernel.NativeBlock066* ReleaseEvg(Kernel.NativeBlock066* this_)
	{
		edrc((Kernel.Record026*)this_);
		return this_;
	}

	internal static unsafe Kernel.NativeBlock0692* ReleaseEug(Kernel.NativeBlock0692* this_)
	{
		edrb((Kernel.Record030*)this_);
		return this_;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, pz.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, yy.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// AlphaToDarkness and aran, like InvertAlphas, asdl, DarknessToAlpha and asdn further down,
	/// all release through dgbo on the Kernel.bke view. A change to that routine therefore affects
	/// every one of them.
	/// </summary>
	internal static unsafe Raster.AlphaToDarkness* ReleaseAlphaToDarkness(Raster.AlphaToDarkness* this_)
	{
		dgbo((Kernel.bke*)this_);
		return this_;
	}

	internal static unsafe Raster.aran* ReleaseAran(Raster.aran* this_)
	{
		dgbo((Kernel.bke*)this_);
		return this_;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, zr.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Uses a 16-byte size, unlike the 8-, 32- and 200-byte sizes of the other Delete helpers.
	/// </summary>
	internal static unsafe void* DeleteLayersExpandedState(Affinity.LayersExpandedState* this_, uint flags)
	{
		edty(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 16uL);
		}
		return this_;
	}

	internal static unsafe Kernel.aoxo* ReleaseAoxo(Kernel.aoxo* this_)
	{
		edwh((Kernel.ObjectRecord*)this_);
		return this_;
	}

	internal static unsafe Kernel.arnh* ReleaseArnh(Kernel.arnh* this_)
	{
		edyj((Kernel.NativeRecord044*)this_);
		return this_;
	}

	internal static unsafe Kernel.ugt* ReleaseUgt(Kernel.ugt* this_)
	{
		edyk((Kernel.NativeHandle105*)this_);
		return this_;
	}

	/// <summary>
	/// The two aig structs use the same eight-byte value copy as the Token and Handle pairs above.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aig.__l2.arnb* AssignFrom(aig.__l2.arnb* target, aig.__l2.arnb* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe aig.__l2.arna* AssignFrom(aig.__l2.arna* target, aig.__l2.arna* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void* DeleteBpc(Kernel.bpc* this_, uint flags)
	{
		dlne(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, zk.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, zk.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void ReleaseArrj(NativeLayouts.OpaqueBlock102* this_)
	{
		eeek((NativeLayouts.NativeBlock16_077*)this_);
	}

	internal static unsafe void ReleaseArrk(NativeLayouts.OpaqueBlock110* this_)
	{
		eeed((NativeLayouts.NativeBlock16_086*)this_);
	}

	internal static unsafe Kernel.ubs* ReleaseUbs(Kernel.ubs* this_)
	{
		eeem((Kernel.NativeRecord0662*)this_);
		return this_;
	}

	internal static unsafe Kernel.cpg* ReleaseCpg(Kernel.cpg* this_)
	{
		eeev((Kernel.NativeHandleReef*)this_);
		return this_;
	}

	/// <summary>
	/// ConstructArsf and ConstructArsd both build through eefo on the arvt view, and ConstructArsi
	/// and ConstructArsg both build through eefp on arvu. Each pair therefore differs only in the
	/// pointer type it returns.
	/// </summary>
	internal static unsafe NativeLayouts.arsf* ConstructArsf(NativeLayouts.arsf* this_, NativeLayouts.artn* first, NativeLayouts.arto* second)
	{
		eefo((NativeLayouts.arvt*)this_, first, second);
		return this_;
	}

	internal static unsafe NativeLayouts.arsi* ConstructArsi(NativeLayouts.arsi* this_, NativeLayouts.artp* first, NativeLayouts.artq* second)
	{
		eefp((NativeLayouts.arvu*)this_, first, second);
		return this_;
	}

	internal static unsafe NativeLayouts.CppRecord8Byte41* ConstructArsd(NativeLayouts.CppRecord8Byte41* this_, NativeLayouts.artn* first, NativeLayouts.arto* second)
	{
		eefo((NativeLayouts.arvt*)this_, first, second);
		return this_;
	}

	internal static unsafe NativeLayouts.CppRecord8Byte34* ConstructArsg(NativeLayouts.CppRecord8Byte34* this_, NativeLayouts.artp* first, NativeLayouts.artq* second)
	{
		eefp((NativeLayouts.arvu*)this_, first, second);
		return this_;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.aruk* AssignFrom(NativeLayouts.aruk* target, NativeLayouts.aruk* source)
	{
		return target;
	}

	internal static unsafe void ReleaseAsab(NativeLayouts.Block16Record75* this_)
	{
		eefu((NativeLayouts.Blob16Bytes70*)this_);
	}

	internal static unsafe void ReleaseAsac(NativeLayouts.Block16Record70* this_)
	{
		eeft((NativeLayouts.Blob16Bytes65*)this_);
	}

	internal static unsafe void* DeletePml(Kernel.pml* this_, uint flags)
	{
		dkhv(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void* DeleteAryo(NativeLayouts.aryo* this_, uint flags)
	{
		eefs(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 32uL);
		}
		return this_;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.aryp* AssignFrom(NativeLayouts.aryp* target, NativeLayouts.aryp* source)
	{
		return target;
	}

	internal static unsafe void delete(void* pointer, void* where, yk.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, yk.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* where, kg.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, kg.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.rbm* AssignFrom(NativeLayouts.rbm* target, NativeLayouts.rbm* source)
	{
		return target;
	}

	/// <summary>
	/// Deleting form of ReleaseAqzs. It runs the same edqe teardown, then the 8-byte delete when
	/// bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DeleteAqzs(Kernel.aqzs* this_, uint flags)
	{
		edqe((Kernel.NativeBlock0062*)this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	/// <summary>
	/// Deleting form of ReleaseAqzr, pairing the edqh teardown with the optional 8-byte delete.
	/// </summary>
	internal static unsafe void* DeleteAqzr(Kernel.aqzr* this_, uint flags)
	{
		edqh((Kernel.NativeBlock0113*)this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, mb.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, mb.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, im.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ia.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abj.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Tears the BrushRecord down through dgvc. The 8-byte delete follows only for odd flags.
	/// </summary>
	internal static unsafe void* DeleteEni(Kernel.BrushRecord* this_, uint flags)
	{
		dgvc(this_);
		if ((flags & 1) != 0)
		{
			delete(this_, 8uL);
		}
		return this_;
	}

	internal static unsafe Raster.InvertAlphas* ReleaseInvertAlphas(Raster.InvertAlphas* this_)
	{
		dgbo((Kernel.bke*)this_);
		return this_;
	}

	internal static unsafe Raster.asdl* ReleaseAsdl(Raster.asdl* this_)
	{
		dgbo((Kernel.bke*)this_);
		return this_;
	}

	internal static unsafe Raster.DarknessToAlpha* ReleaseDarknessToAlpha(Raster.DarknessToAlpha* this_)
	{
		dgbo((Kernel.bke*)this_);
		return this_;
	}

	internal static unsafe Raster.asdn* ReleaseAsdn(Raster.asdn* this_)
	{
		dgbo((Kernel.bke*)this_);
		return this_;
	}

	internal static unsafe void delete(void* pointer, void* where, an.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, an.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* where, aat.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aat.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Any true result from eert vetoes scheduling outright. Otherwise scheduling is allowed only
	/// when a WPF Application exists and eers agrees.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanSchedule(SchedulableOperation* this_)
	{
		if (eert())
		{
			return false;
		}
		int num;
		// The && short-circuits, so eers runs only when Application.Current is non-null. Without
		// an Application the result is false whatever eers would report.
		if (System.Windows.Application.Current != null && eers())
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Releases the scheduler through eero on the avyo view and returns the same pointer, like the
	/// other pointer-returning release helpers.
	/// </summary>
	internal static unsafe Scheduler* ReleaseScheduler(Scheduler* this_)
	{
		eero((NativeLayouts.avyo*)this_);
		return this_;
	}
}
