internal unsafe partial class Module1
{
  /// <summary>
  /// Hands the block, seen as Kernel.eyo*, to dqdh for teardown and returns the same address. No
  /// delete is called here, so the caller still decides what happens to the storage.
  /// </summary>
  internal static unsafe Kernel.aye* DestroyAye(Kernel.aye* a)
  {
    dqdh(
    (Kernel.eyo*)a
    );
    return a;
  }
  /// <summary>
  /// Runs the teardown call first. Only bit 0 of flags decides whether the block is then passed to
  /// delete with size 16, and the other bits are ignored. When bit 0 is set, the returned pointer
  /// must not be used afterwards.
  /// </summary>
  internal static unsafe void* DestroyKgt(NativeLayouts.kgt* a, uint flags)
  {
    dpza(
    a);
    // The cast keeps the low byte and the mask keeps bit 0. For example, flags 0x101 becomes 0x01
    // and the block is freed, while flags 0x100 or 2 becomes 0 or 2 and it is not.
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 16);
    }
    return a;
  }
  /// <summary>
  /// Same shape as DestroyAye: the block is reinterpreted as Kernel.LongValueBlock084* for dqfu,
  /// and the unchanged pointer is returned.
  /// </summary>
  internal static unsafe Kernel.NativeBlock0093* DestroySvj(Kernel.NativeBlock0093* a)
  {
    dqfu(
    (Kernel.LongValueBlock084*)a
    );
    return a;
  }
  /// <summary>
  /// Builds one menu item and appends it to the end of contextMenu, so the order of calls sets the
  /// order of items. WPF passes CommandParameter to the command when the item is invoked, so action
  /// receives item.
  /// </summary>
  internal static void AddMenuItem(
  System.Windows.Controls.ContextMenu contextMenu,
   string name,
   System.Action<object> action,
   System.Windows.Style style,
   Velmelia.Interop.Persona.Data.ChannelsDataSourceItemBase item, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled)
  {
    System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
    menuItem.Header = (object)name;
    // A new DelegateCommand is made on every call, so items built here never share a command
    // object. AddMenuItemWithCommand differs only in taking a ready-made command instead.
    menuItem.Command = (System.Windows.Input.ICommand)new Velmelia.Interop.Persona.Commands.DelegateCommand(action);
    menuItem.CommandParameter = (object)item;
    menuItem.Style = style;
    // enabled is applied as given and is not taken from the command.
    menuItem.IsEnabled = enabled;
    contextMenu.Items.Add((object)menuItem);
  }
  /// <summary>
  /// Same as AddMenuItem except that the given command is assigned directly. One command instance
  /// can therefore back several items, each with its own item parameter.
  /// </summary>
  internal static void AddMenuItemWithCommand(
  System.Windows.Controls.ContextMenu contextMenu,
   string name,
   Velmelia.Interop.Persona.Commands.DelegateCommand command,
   System.Windows.Style style,
   Velmelia.Interop.Persona.Data.ChannelsDataSourceItemBase item, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled)
  {
    System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
    menuItem.Header = (object)name;
    menuItem.Command = (System.Windows.Input.ICommand)command;
    menuItem.CommandParameter = (object)item;
    menuItem.Style = style;
    menuItem.IsEnabled = enabled;
    contextMenu.Items.Add((object)menuItem);
  }
  /// <summary>
  /// Adds an item that has only a style, with no header, command or parameter. Its look comes
  /// wholly from the resource named SeparatorMenuItemStyle.
  /// </summary>
  internal static void AddSeparatorMenuItem(System.Windows.Controls.ContextMenu contextMenu)
  {
    System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
    // If the found resource is not a Style, the as cast yields null and the item keeps its default
    // style.
    menuItem.Style = Velmelia.Interop.Persona.Application.Current.FindResource(
    (object)"SeparatorMenuItemStyle") as System.Windows.Style;
    contextMenu.Items.Add((object)menuItem);
  }
  /// <summary>
  /// DestroyAcsr, DestroyAlphaToLightness and DestroyAcst all route through dgbo with a Kernel.bke*
  /// cast, so these three types share one teardown routine. Each returns its own pointer unchanged.
  /// </summary>
  internal static unsafe Raster.acsr* DestroyAcsr(Raster.acsr* a)
  {
    dgbo(
    (Kernel.bke*)a
    );
    return a;
  }
  internal static unsafe Raster.AlphaToLightness* DestroyAlphaToLightness(Raster.AlphaToLightness* a)
  {
    dgbo(
    (Kernel.bke*)a
    );
    return a;
  }
  internal static unsafe Raster.acst* DestroyAcst(Raster.acst* a)
  {
    dgbo(
    (Kernel.bke*)a
    );
    return a;
  }
  /// <summary>
  /// Copies every file directly under sourceDir into destinationDir, then, only when recursive is
  /// true, repeats the same steps for each subdirectory. For example, source A holding file x and
  /// subfolder B with file y gives destinationDir/x and destinationDir/B/y, while recursive false
  /// gives destinationDir/x only.
  /// </summary>
  internal static void CopyDirectory(string sourceDir, string destinationDir, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool recursive)
  {
    System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(sourceDir);
    // A missing source returns quietly, before the destination directory is created, so the caller
    // gets no error and no new folder.
    if (!directoryInfo.Exists)
      return;
    // Directory.CreateDirectory does nothing when the folder already exists, so copying into an
    // existing destination is allowed at this step.
    System.IO.Directory.CreateDirectory(destinationDir);
    System.IO.FileInfo[] files = directoryInfo.GetFiles();
    for (int index = 0; index < files.Length; ++index)
    {
      System.IO.FileInfo fileInfo = files[index];
      string destFileName = System.IO.Path.Combine(destinationDir, fileInfo.Name);
      // FileInfo.CopyTo without an overwrite flag throws IOException when the target file already
      // exists. Files copied before the throw stay in place, so a failed run can leave a partial
      // copy.
      fileInfo.CopyTo(destFileName);
    }
    // Files at this level are copied before any subdirectory is visited, so the non-recursive case
    // ends here with top-level files only.
    if (!recursive)
      return;
    System.IO.DirectoryInfo[] directories = directoryInfo.GetDirectories();
    for (int index = 0; index < directories.Length; ++index)
    {
      System.IO.DirectoryInfo directoryInfo1 = directories[index];
      string destinationDir1 = System.IO.Path.Combine(destinationDir, directoryInfo1.Name);
      // Each recursive call passes true for recursive, so the whole tree below sourceDir is
      // copied. Each subfolder maps to a folder of the same name under destinationDir.
      Module1.CopyDirectory(directoryInfo1.FullName, destinationDir1, true);
    }
  }
  /// <summary>
  /// Returns the target and reads nothing from A_0, so an assignment through this method leaves the
  /// memory at a unchanged. AssignAdqp, AssignAdue, AssignAduy, AssignAdzh, AssignAdzx and
  /// AssignPkc behave the same way.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.osi* AssignOsi(NativeLayouts.osi* a, NativeLayouts.osi* A_0)
  {
    return a;
  }
  /// <summary>
  /// Teardown goes through dqlb after reinterpreting the block as Kernel.pon*. The pointer comes
  /// back unchanged for the caller to free or reuse.
  /// </summary>
  internal static unsafe Kernel.pmy* DestroyPmy(Kernel.pmy* a)
  {
    dqlb(
    (Kernel.pon*)a
    );
    return a;
  }
  internal static unsafe Kernel.bav* DestroyBav(Kernel.bav* a)
  {
    dqly(
    (Kernel.NativeHandleIsthmus*)a
    );
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.adqp* AssignAdqp(NativeLayouts.adqp* a, NativeLayouts.adqp* A_0)
  {
    return a;
  }
  /// <summary>
  /// The method name and its parameter type differ (Adqn against NativeBlock003); the work is a
  /// dqmd call on the block seen as Kernel.LongValueBlock077*.
  /// </summary>
  internal static unsafe Kernel.NativeBlock003* DestroyAdqn(Kernel.NativeBlock003* a)
  {
    dqmd(
    (Kernel.LongValueBlock077*)a
    );
    return a;
  }
  /// <summary>
  /// DestroyAdqj and DestroyAdql follow the same pattern through dqme and dqmf, each with its own
  /// LongValueBlock layout.
  /// </summary>
  internal static unsafe Kernel.SizedRecord118* DestroyAdqj(Kernel.SizedRecord118* a)
  {
    dqme(
    (Kernel.LongValueBlock071*)a
    );
    return a;
  }
  internal static unsafe Kernel.SizedRecord120* DestroyAdql(Kernel.SizedRecord120* a)
  {
    dqmf(
    (Kernel.LongValueBlock073*)a
    );
    return a;
  }
  /// <summary>
  /// Same pattern with size 8: teardown always runs, and delete runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyCpy(Kernel.cpy* a, uint flags)
  {
    dndm(
    (Kernel.cvn*)a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 8);
    }
    return a;
  }
  /// <summary>
  /// Reinterprets the handle as Kernel.NativeRecord0032* for dqqo, then returns the original
  /// address.
  /// </summary>
  internal static unsafe Kernel.UserUnitsHandle* DestroyClf(Kernel.UserUnitsHandle* a)
  {
    dqqo(
    (Kernel.NativeRecord0032*)a
    );
    return a;
  }
  /// <summary>
  /// Copies exactly the first 8 bytes of A_0 into a as one long. Bytes past that offset are not
  /// touched, whatever the size of the type. The other Assign methods with the same single long
  /// copy work alike.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Geometry.akz.__l5.adsi* AssignAdsi(Geometry.akz.__l5.adsi* a, Geometry.akz.__l5.adsi* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Geometry.akp.__l2.adtf* AssignAdtf(Geometry.akp.__l2.adtf* a, Geometry.akp.__l2.adtf* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  /// <summary>
  /// Forwards a, seen as OpaqueBlob114*, together with the count A_0 and the container pointer A_1
  /// to dqqw, then returns a. Nothing is checked here before the call.
  /// </summary>
  internal static unsafe NativeLayouts.OpaqueBlob116* InitializeAdun(NativeLayouts.OpaqueBlob116* a, ulong A_0, NativeLayouts._Container_base12* A_1)
  {
    dqqw(
    (NativeLayouts.OpaqueBlob114*)a, A_0, A_1
    );
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Geometry.akh.__l2.adue* AssignAdue(Geometry.akh.__l2.adue* a, Geometry.akh.__l2.adue* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.aduy* AssignAduy(NativeLayouts.aduy* a, NativeLayouts.aduy* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.adzh* AssignAdzh(NativeLayouts.adzh* a, NativeLayouts.adzh* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.adzx* AssignAdzx(NativeLayouts.adzx* a, NativeLayouts.adzx* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.pkc* AssignPkc(NativeLayouts.pkc* a, NativeLayouts.pkc* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe aif.__l2.adts* AssignAdts(aif.__l2.adts* a, aif.__l2.adts* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe aif.__l2.adtr* AssignAdtr(aif.__l2.adtr* a, aif.__l2.adtr* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe aic.__l2.adtp* AssignAdtp(aic.__l2.adtp* a, aic.__l2.adtp* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe aic.__l2.adto* AssignAdto(aic.__l2.adto* a, aic.__l2.adto* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  /// <summary>
  /// Teardown always runs, and delete with size 24 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyAdsv(NativeLayouts.adsv* a, uint flags)
  {
    dqna(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 24);
    }
    return a;
  }
  /// <summary>
  /// Assignment is handed to dqqy with the target first and the source second, both seen as
  /// NativeLayouts.aeeo*. Swapping the arguments would copy in the wrong direction.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Geometry.adtc.Row* AssignRow(Geometry.adtc.Row* a, Geometry.adtc.Row* A_0)
  {
    dqqy(
    (NativeLayouts.aeeo*)a, (NativeLayouts.aeeo*)A_0
    );
    return a;
  }
  /// <summary>
  /// Same as AssignRow, but through dqqz with both pointers seen as NativeLayouts.advf*.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Geometry.adsw.Cycle* AssignCycle(Geometry.adsw.Cycle* a, Geometry.adsw.Cycle* A_0)
  {
    dqqz(
    (NativeLayouts.advf*)a, (NativeLayouts.advf*)A_0
    );
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.aeec* AssignAeec(NativeLayouts.aeec* a, NativeLayouts.aeec* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.aejs* AssignAejs(NativeLayouts.aejs* a, NativeLayouts.aejs* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.aeif* AssignAeif(NativeLayouts.aeif* a, NativeLayouts.aeif* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amb.__l2.aele* AssignAele(RasterTools.amb.__l2.aele* a, RasterTools.amb.__l2.aele* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amb.__l2.aeld* AssignAeld(RasterTools.amb.__l2.aeld* a, RasterTools.amb.__l2.aeld* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  /// <summary>
  /// Returns nothing. The desktop controller is torn down through the routine for
  /// DeleteMasterDialogController, so only what dqwn handles is released here.
  /// </summary>
  internal static unsafe void DestroyDeleteMasterDialogDesktop(Affinity.DeleteMasterDialogControllerDesktop* a)
  {
    dqwn(
    (Affinity.DeleteMasterDialogController*)a
    );
  }
  /// <summary>
  /// Mirrors DestroyDeleteMasterDialogDesktop, using dqwv and the DeletePagesDialogController
  /// layout.
  /// </summary>
  internal static unsafe void DestroyDeletePagesDialogDesktop(Affinity.DeletePagesDialogControllerDesktop* a)
  {
    dqwv(
    (Affinity.DeletePagesDialogController*)a
    );
  }
  /// <summary>
  /// Chains two calls: the result of desr is passed to dggp, and dggp's result is returned
  /// unchanged. Any null handling is left to those two calls.
  /// </summary>
  internal static unsafe AssistantOptions* GetAssistantOptions()
  {
    return dggp(desr());
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsToolConfiguredPrimary(Kernel.mpd* tool)
  {
    // The && chain stops at the first false check, and dhvn(tool) is evaluated again for each
    // check. For example, if drco returns false, dhvn runs once and the result is false; if all
    // three pass, dhvn runs three times.
    bool flag;
    if (drco(
      dhvn(tool))
     && 
      drcn(dhvn(tool))
     && 
      drcm(dhvn(tool)))
    {
      flag = true;
    }
    else
    {
      flag = false;
    }
    return flag;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsToolConfiguredSecondary(Kernel.mpd* tool)
  {
    // Same structure as IsToolConfiguredPrimary, but with the checks drbv, drbr and drbq; the
    // result is true only when all three return true.
    bool flag;
    if (drbv(
      dhvn(tool))
     && 
      drbr(dhvn(tool))
     && 
      drbq(dhvn(tool)))
    {
      flag = true;
    }
    else
    {
      flag = false;
    }
    return flag;
  }
  /// <summary>
  /// Appends a row built with fixed values true, 0 and false. Because rows is an
  /// ObservableCollection, any view bound to it sees the new row at the end.
  /// </summary>
  internal static void AddPresetParameter(
  System.Collections.ObjectModel.ObservableCollection<
   Velmelia.Interop.Persona.Data.DevelopPresetParameter> rows,
   string name)
  {
    rows.Add(new Velmelia.Interop.Persona.Data.DevelopPresetParameter(name, true, 0UL, false));
  }
  /// <summary>
  /// Appends a row whose last argument is true when mask and parameterMask share at least one bit.
  /// For example, mask 0b0110 with parameterMask 0b0100 gives 0b0100 and true, while parameterMask
  /// 0b1000 gives 0 and false. The mask itself is passed on unchanged, and the second argument is
  /// always false.
  /// </summary>
  internal static void AddPresetParameterWithMask(
  System.Collections.ObjectModel.ObservableCollection<
   Velmelia.Interop.Persona.Data.DevelopPresetParameter> rows,
   string name, ulong mask, ulong parameterMask)
  {
    ulong num = parameterMask;
    int mask1 = (mask & num) != 0UL ? 1 : 0;
    rows.Add(new Velmelia.Interop.Persona.Data.DevelopPresetParameter(name, false, mask, mask1 != 0));
  }
  /// <summary>
  /// Teardown always runs, and delete with size 32 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyGlobalPresetInfo(DevelopTool.GlobalPresetInfo* a, uint flags)
  {
    drfm(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 32);
    }
    return (void*)a;
  }
  /// <summary>
  /// Teardown always runs, and delete with size 24 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyGlobalPresetCategoryInfo(
  DevelopTool.GlobalPresetCategoryInfo* a,
   uint flags)
  {
    drfn(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 24);
    }
    return (void*)a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe aiv.__l2.aepy* AssignAepy(aiv.__l2.aepy* a, aiv.__l2.aepy* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.aeqx* AssignAeqx(NativeLayouts.aeqx* a, NativeLayouts.aeqx* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aesu* AssignAesu(RasterTools.amc.__l2.aesu* a, RasterTools.amc.__l2.aesu* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aest* AssignAest(RasterTools.amc.__l2.aest* a, RasterTools.amc.__l2.aest* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aess* AssignAess(RasterTools.amc.__l2.aess* a, RasterTools.amc.__l2.aess* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aesr* AssignAesr(RasterTools.amc.__l2.aesr* a, RasterTools.amc.__l2.aesr* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aesq* AssignAesq(RasterTools.amc.__l2.aesq* a, RasterTools.amc.__l2.aesq* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aesp* AssignAesp(RasterTools.amc.__l2.aesp* a, RasterTools.amc.__l2.aesp* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aeso* AssignAeso(RasterTools.amc.__l2.aeso* a, RasterTools.amc.__l2.aeso* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe RasterTools.amc.__l2.aesn* AssignAesn(RasterTools.amc.__l2.aesn* a, RasterTools.amc.__l2.aesn* A_0)
  {
    *(long*)(a) = *(long*)(A_0);
    return a;
  }
  /// <summary>
  /// Orders pairs by key only, using string.CompareTo, which compares under the current culture
  /// rather than ordinally. The MetadatumWrapper values play no part, and a null lhs key throws
  /// NullReferenceException.
  /// </summary>
  internal static int CompareMetadatumKeys(
  System.Collections.Generic.KeyValuePair<string,
   Velmelia.Interop.Persona.Data.ExifPageDataSource.DetailExifData.MetadatumWrapper> lhs,
   System.Collections.Generic.KeyValuePair<string,
   Velmelia.Interop.Persona.Data.ExifPageDataSource.DetailExifData.MetadatumWrapper> rhs)
  {
    string key1 = lhs.Key;
    string key2 = rhs.Key;
    return key1.CompareTo(key2);
  }
  /// <summary>
  /// Teardown always runs, and delete with size 16 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyMetadatum(meta.Metadatum* a, uint flags)
  {
    drni(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 16);
    }
    return (void*)a;
  }
  internal static unsafe Kernel.baw* DestroyBaw(Kernel.baw* a)
  {
    drsi(
    (Kernel.NativeHandleKettle*)a
    );
    return a;
  }
  internal static unsafe Kernel.urk* DestroyUrk(Kernel.urk* a)
  {
    drry(
    (Kernel.NativeRecord0072*)a
    );
    return a;
  }
  /// <summary>
  /// Same pattern as the other flag-taking destroy methods: dfmb always runs, and delete with size
  /// 8 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyDlr(Kernel.dlr* a, uint flags)
  {
    dfmb(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 8);
    }
    return (void*)a;
  }
  
  /// <summary>
  /// Each of these void methods casts a NearestNeighbourSampler nested type to its own Raster
  /// layout and calls a separate teardown routine, with no delete. Callers must free the storage
  /// themselves if needed.
  /// </summary>
  internal static unsafe void DestroyAfjz(Raster.NearestNeighbourSampler.afjz* a)
  {
    drtd( (Raster.wbx.afcd*) a );
  }
  
  internal static unsafe void DestroyAfkd(Raster.NearestNeighbourSampler.afkd* a)
  {
    drtc( (Raster.wsb.afcl*) a );
  }
  
  internal static unsafe void DestroyAfko(Raster.NearestNeighbourSampler.afko* a)
  {
    drtb( (Raster.wcm.afdf*) a );
  }
  
  internal static unsafe void DestroyAfks(Raster.NearestNeighbourSampler.afks* a)
  {
    drta( (Raster.wsd.afdn*) a );
  }
  
  internal static unsafe void DestroyAfld(Raster.NearestNeighbourSampler.afld* a)
  {
    // Goes through drsz with the Raster.wdb.afeh layout and returns nothing.
    drsz( (Raster.wdb.afeh*) a );
  }
  
  internal static unsafe void DestroyAflh(Raster.NearestNeighbourSampler.aflh* a)
  {
    drsy( (Raster.wsf.afep*) a );
  }
  
  internal static unsafe void DestroyAfls(Raster.NearestNeighbourSampler.afls* a)
  {
    drsx( (Raster.wdq.affj*) a );
  }
  
  internal static unsafe void DestroyAflw(Raster.NearestNeighbourSampler.aflw* a)
  {
    drsw( (Raster.wsh.affr*) a );
  }
  
  internal static unsafe void DestroyAfmh(Raster.NearestNeighbourSampler.afmh* a)
  {
    // Goes through drsv with the Raster.wef.afgl layout and returns nothing.
    drsv( (Raster.wef.afgl*) a );
  }
  
  internal static unsafe void DestroyAfml(Raster.NearestNeighbourSampler.afml* a)
  {
    drsu( (Raster.wsj.afgt*) a );
  }
  
  internal static unsafe void DestroyAfmw(Raster.NearestNeighbourSampler.afmw* a)
  {
    drst( (Raster.weu.afhn*) a );
  }
  
  internal static unsafe void DestroyAfna(Raster.NearestNeighbourSampler.afna* a)
  {
    drss( (Raster.wsl.afhv*) a );
  }
  
  internal static unsafe void DestroyAfnl(Raster.NearestNeighbourSampler.afnl* a)
  {
    // Goes through drsr with the Raster.wfj.afip layout and returns nothing.
    drsr( (Raster.wfj.afip*) a );
  }
  
  internal static unsafe void DestroyAfnp(Raster.NearestNeighbourSampler.afnp* a)
  {
    drsq( (Raster.wsn.afix*) a );
  }

  /// <summary>
  /// Teardown goes through dscw with the block seen as Kernel.NativeBlock0472*, and the same
  /// address is returned.
  /// </summary>
  internal static unsafe Kernel.lzj* DestroyLzj(Kernel.lzj* a)
  {
    dscw(
    (Kernel.NativeBlock0472*)a
    );
    return a;
  }
  internal static unsafe Kernel.agbb* DestroyAgbb(Kernel.agbb* a)
  {
    drxl(
    (Kernel.NativeBlock053*)a
    );
    return a;
  }
  /// <summary>
  /// Teardown always runs, and delete with size 64 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyFindAndReplaceDataSourceUnmanaged(
  Velmelia.Interop.Persona.Data.FindAndReplaceDataSourceUnmanaged* a,
   uint flags)
  {
    // cszu receives the typed pointer with no cast; the 64-byte delete follows only when bit 0 of
    // flags is set.
    cszu(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 64);
    }
    return (void*)a;
  }
  internal static unsafe Kernel.agbc* DestroyAgbc(Kernel.agbc* a)
  {
    drxj(
    (Kernel.NativeBlock052*)a
    );
    return a;
  }
  /// <summary>
  /// The method name and its parameter type differ (Egh against NativeNode); the block is torn down
  /// by drzy as Kernel.NativeBlock0542*.
  /// </summary>
  internal static unsafe Kernel.NativeNode* DestroyEgh(Kernel.NativeNode* a)
  {
    drzy(
    (Kernel.NativeBlock0542*)a
    );
    return a;
  }
  internal static unsafe Kernel.agbd* DestroyAgbd(Kernel.agbd* a)
  {
    drxq(
    (Kernel.NativeBlock046*)a
    );
    return a;
  }
  /// <summary>
  /// Construction passes the new block, seen as Kernel.NativeController*, with __pController to
  /// gaqj. AssignAgbe calls the same gaqj with its source pointer, so construction and assignment
  /// share one routine.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* ConstructAgbe(
  Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* a,
   Kernel.NativeController* __pController)
  {
    gaqj(
    (Kernel.NativeController*)a
    , __pController
    );
    return a;
  }
  /// <summary>
  /// Tears down through devp, the counterpart to the gaqj construction above, and returns nothing.
  /// </summary>
  internal static unsafe void DestroyAgbe(
  Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* a)
  {
    devp(
    (Kernel.NativeController*)a
    );
  }
  internal static unsafe Kernel.dif* DestroyDif(Kernel.dif* a)
  {
    drxs(
    (Kernel.NativeBlock048*)a
    );
    return a;
  }
  /// <summary>
  /// dofk is the same teardown DestroyKtgAndFree uses. This variant never frees the handle.
  /// </summary>
  internal static unsafe void DestroyKtg(Kernel.ChipHandle* a)
  {
    dofk(
    (Kernel.kqj*)a
    );
  }
  /// <summary>
  /// Builds the record through gazw from __pGlyph. DestroyAgbf (dlbt) and CopyAgbf (cszx) use the
  /// same Kernel.NativeNode* view, so all three work on one layout.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.Data.Native.NativeRecord* ConstructAgbf(
  Velmelia.Interop.Persona.Data.Native.NativeRecord* a, Kernel.NativeNode* __pGlyph)
  {
    gazw(
    ( Kernel.NativeNode*) a
    , __pGlyph
    );
    return a;
  }
  internal static unsafe void DestroyAgbf(
  Velmelia.Interop.Persona.Data.Native.NativeRecord* a)
  {
    dlbt(
    ( Kernel.NativeNode*) a);
  }
  /// <summary>
  /// Copies A_0 into a through cszx with the target first and the source second, then returns a for
  /// chaining.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.Data.Native.NativeRecord* CopyAgbf(
  Velmelia.Interop.Persona.Data.Native.NativeRecord* a, Velmelia.Interop.Persona.Data.Native.NativeRecord* A_0)
  {
    cszx(
    ( Kernel.NativeNode*) a
    , ( Kernel.NativeNode*) A_0
    );
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.agbr* AssignAgbr(NativeLayouts.agbr* a, NativeLayouts.agbr* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.agbs* AssignAgbs(NativeLayouts.agbs* a, NativeLayouts.agbs* A_0)
  {
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe NativeLayouts.agbv* AssignAgbv(NativeLayouts.agbv* a, NativeLayouts.agbv* A_0)
  {
    return a;
  }
  /// <summary>
  /// Uses ctsz, not the gaqj routine behind ConstructAgbe and AssignAgbe, so copying and assigning
  /// this type may take different paths.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* CopyAgbeFrom(
  Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* a,
   Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* A_0)
  {
    ctsz(
    (Kernel.NativeController*)a
    , ( Kernel.NativeController*) A_0
    );
    return a;
  }
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* AssignAgbe(
  Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* a,
   Velmelia.Interop.Persona.Data.NativeLayouts.NativeDataBlock* A_0)
  {
    gaqj(
    (Kernel.NativeController*)a
    , (Kernel.NativeController*) A_0
    );
    return a;
  }
  /// <summary>
  /// blw is torn down by dfpa, then freed with size 8 only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyBlw(Kernel.blw* a, uint flags)
  {
    dfpa(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 8);
    }
    return (void*)a;
  }
  /// <summary>
  /// drzg always runs, and the 24-byte delete follows only when the low bit of flags is 1.
  /// </summary>
  internal static unsafe void* DestroyAgay(NativeLayouts.agay* a, uint flags)
  {
    drzg(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 24);
    }
    return (void*)a;
  }
  /// <summary>
  /// Uses the same teardown as DestroyKtg, then passes the block to delete with size 8 only when
  /// bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyKtgAndFree(Kernel.ChipHandle* a, uint flags)
  {
    dofk(
    (Kernel.kqj*)a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 8);
    }
    return (void*)a;
  }
  /// <summary>
  /// drzn always runs, and delete with size 8 only when bit 0 of flags is set. The returned pointer
  /// is the input address in both cases.
  /// </summary>
  internal static unsafe void* DestroyBjf(Kernel.bjf* a, uint flags)
  {
    drzn(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 8);
    }
    return (void*)a;
  }
  /// <summary>
  /// Teardown always runs, and delete with size 32 runs only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DestroyStoryRange(Story.StoryRange* a, uint flags)
  {
    // The StoryRange is passed to drwi without a cast, before the optional 32-byte delete.
    drwi(
    a);
    if (((byte)flags & 1) != 0)
    {
      delete(
      (void*)a, 32);
    }
    return (void*)a;
  }
}
