// Stands in for the native engine: the astro stack tool's state as the engine keeps it for each
// tool (the groups of source files and their labels, the stacked images, the stacking, tone
// stretch and RAW options) and what needs the engine's images. The stand-in keeps what it is
// given for each tool (with no tool a getter answers the default and a setter does nothing);
// copying files between groups, building a colour image from the colour-mapped stacked layers and
// measuring the stacked image for an automatic tone stretch all read the images, which are not
// here: nothing can be copied or built, and the stretch values stay as they are.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
    public partial class AstroStackDataSource
    {
        /// <summary>
        /// One source file of a group: its path and whether it takes part in the stack.
        /// </summary>
        private class SourceFile
        {
            public string Path;
            public bool Enabled = true;
        }

        /// <summary>
        /// A group of source files, each type in its own list, and the group's label.
        /// </summary>
        private class FileGroup
        {
            public string Label = string.Empty;
            public Dictionary<AstroStackImageType, List<SourceFile>> Files = new Dictionary<AstroStackImageType, List<SourceFile>>();

            public List<SourceFile> GetFiles(AstroStackImageType type)
            {
                List<SourceFile> files;
                if (!Files.TryGetValue(type, out files))
                {
                    files = new List<SourceFile>();
                    Files[type] = files;
                }
                return files;
            }
        }

        /// <summary>
        /// A result of the stack: its name, whether it is shown, and its colour map.
        /// </summary>
        private class StackedImage
        {
            public string Name = string.Empty;
            public bool Visible = true;
            public AstroStackColourMapType ColourMapType;
            public bool IsColourMapped;
        }

        /// <summary>
        /// What one tool holds. A new tool has one empty group to add files to.
        /// </summary>
        private class ToolState
        {
            public List<FileGroup> FileGroups = new List<FileGroup> { new FileGroup() };
            public List<string> Labels = new List<string>();
            public List<StackedImage> StackedImages = new List<StackedImage>();

            public int CurrentStackedImage;
            public bool ShowStackedImage;

            public UnitValue FractionOfLightsToKeep = new UnitValue();

            public AstroStackAlignmentMethod AlignmentMethod;
            public AstroStackOperator StackOperator;
            public UnitValue SigmaClippingIterations = new UnitValue();
            public UnitValue SigmaClippingThreshold = new UnitValue();
            public bool BackgroundCalibration;
            public bool DrizzleEnabled;
            public float DrizzleScale;
            public float DrizzleFraction;

            public int Method;
            public float Gamma;
            public float Factor;
            public float Compression;
            public float BlackPoint;
            public bool ApplyToneStretch;

            public AstroStackCFAFormat CFAFormat;
            public AstroStackDemosaicMethod DemosaicMethod;
            public AstroStackWhiteBalance WhiteBalance;
            public bool SubtractBlackLevel;
        }

        private static readonly ConditionalWeakTable<Tool, ToolState> s_states = new ConditionalWeakTable<Tool, ToolState>();

        /// <summary>
        /// The state of the tool, made when the tool is first asked about; null for no tool.
        /// </summary>
        private static ToolState GetState(Tool tool)
        {
            if (tool == null)
            {
                return null;
            }
            return s_states.GetValue(tool, key => new ToolState());
        }

        /// <summary>
        /// What read takes from the tool's state; the default of T for no tool.
        /// </summary>
        private static T Read<T>(Tool tool, System.Func<ToolState, T> read)
        {
            ToolState state = GetState(tool);
            return state == null ? default(T) : read(state);
        }

        /// <summary>
        /// Lets write change the tool's state; nothing for no tool.
        /// </summary>
        private static void Write(Tool tool, System.Action<ToolState> write)
        {
            ToolState state = GetState(tool);
            if (state != null)
            {
                write(state);
            }
        }

        private static FileGroup GetFileGroup(Tool tool, int group)
        {
            ToolState state = GetState(tool);
            if (state == null || group < 0 || group >= state.FileGroups.Count)
            {
                return null;
            }
            return state.FileGroups[group];
        }

        private static SourceFile GetFile(Tool tool, int group, AstroStackImageType type, int index)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            if (fileGroup == null)
            {
                return null;
            }
            List<SourceFile> files = fileGroup.GetFiles(type);
            if (index < 0 || index >= files.Count)
            {
                return null;
            }
            return files[index];
        }

        private static StackedImage GetStackedImage(Tool tool, int index)
        {
            ToolState state = GetState(tool);
            if (state == null || index < 0 || index >= state.StackedImages.Count)
            {
                return null;
            }
            return state.StackedImages[index];
        }

        #region File groups and labels

        public static int GetFileGroupCount(Tool tool) => Read(tool, state => state.FileGroups.Count);

        /// <summary>
        /// Adds an empty group at the end.
        /// </summary>
        public static void AddFileGroup(Tool tool) => Write(tool, state => state.FileGroups.Add(new FileGroup()));

        /// <summary>
        /// Removes the group with its files; the groups after it move down by one.
        /// </summary>
        public static void RemoveFileGroup(Tool tool, int group)
        {
            ToolState state = GetState(tool);
            if (state != null && group >= 0 && group < state.FileGroups.Count)
            {
                state.FileGroups.RemoveAt(group);
            }
        }

        /// <summary>
        /// Fills the given list with the labels a group can be given, in the order they were added.
        /// </summary>
        public static void GetAvailableFileGroupLabels(Tool tool, List<string> labels)
        {
            ToolState state = GetState(tool);
            if (state != null && labels != null)
            {
                labels.AddRange(state.Labels);
            }
        }

        public static int GetNumberOfLabels(Tool tool) => Read(tool, state => state.Labels.Count);

        /// <summary>
        /// Adds the label at the end of the labels.
        /// </summary>
        private static void AddFileGroupLabel(Tool tool, string label) => Write(tool, state => state.Labels.Add(label));

        /// <summary>
        /// The group's label, or an empty string when the group has none or does not exist.
        /// </summary>
        public static string GetFileGroupLabel(Tool tool, int group)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            return fileGroup == null ? string.Empty : fileGroup.Label;
        }

        public static void SetFileGroupLabel(Tool tool, int group, string label)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            if (fileGroup != null)
            {
                fileGroup.Label = label ?? string.Empty;
            }
        }

        #endregion

        #region Files

        public static int GetFileCount(Tool tool, int group, AstroStackImageType type)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            return fileGroup == null ? 0 : fileGroup.GetFiles(type).Count;
        }

        /// <summary>
        /// Adds the files at the end of the group's files of that type, each enabled.
        /// </summary>
        public static void AddFiles(Tool tool, int group, AstroStackImageType type, List<string> paths)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            if (fileGroup == null || paths == null)
            {
                return;
            }
            List<SourceFile> files = fileGroup.GetFiles(type);
            foreach (string path in paths)
            {
                files.Add(new SourceFile { Path = path });
            }
        }

        /// <summary>
        /// Removes the files at the given indexes.
        /// </summary>
        private static void RemoveFileEntries(Tool tool, int group, AstroStackImageType type, IndexSet indexes)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            if (fileGroup != null)
            {
                Remove(fileGroup.GetFiles(type), indexes);
            }
        }

        /// <summary>
        /// Removes the items at the given indexes.
        /// </summary>
        private static void Remove<T>(List<T> items, IndexSet indexes)
        {
            if (indexes == null)
            {
                return;
            }
            // Highest first, so each removal leaves the lower indexes in place.
            for (int index = items.Count - 1; index >= 0; index--)
            {
                if (indexes.Contains(index))
                {
                    items.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Enables or disables the files at the given indexes; indexes with no file are passed over.
        /// </summary>
        public static void SetFilesEnabled(Tool tool, int group, AstroStackImageType type, IndexSet indexes, bool enabled)
        {
            FileGroup fileGroup = GetFileGroup(tool, group);
            if (fileGroup == null || indexes == null)
            {
                return;
            }
            List<SourceFile> files = fileGroup.GetFiles(type);
            for (int index = 0; index < files.Count; index++)
            {
                if (indexes.Contains(index))
                {
                    files[index].Enabled = enabled;
                }
            }
        }

        public static string GetFilePath(Tool tool, int group, AstroStackImageType type, int index)
        {
            SourceFile file = GetFile(tool, group, type, index);
            return file == null ? string.Empty : file.Path;
        }

        public static bool GetFileEnabled(Tool tool, int group, AstroStackImageType type, int index)
        {
            SourceFile file = GetFile(tool, group, type, index);
            return file != null && file.Enabled;
        }

        /// <summary>
        /// Makes the file the one the view shows, in place of the stacked image.
        /// </summary>
        public static void SetCurrentFile(Tool tool, int group, AstroStackImageType type, int index) => Write(tool, state => state.ShowStackedImage = false);

        /// <summary>
        /// The fraction of the light frames, best first, that go into the stack.
        /// </summary>
        public static UnitValue GetFractionOfLightsToKeep(Tool tool)
        {
            ToolState state = GetState(tool);
            return state == null ? new UnitValue() : state.FractionOfLightsToKeep;
        }

        /// <summary>
        /// The pages pass false as the last argument; the value is kept either way.
        /// </summary>
        public static void SetFractionOfLightsToKeep(Tool tool, UnitValue value, bool isPreview)
        {
            ToolState state = GetState(tool);
            if (state != null && value != null)
            {
                state.FractionOfLightsToKeep = value;
            }
        }

        #endregion

        #region Stacked images

        /// <summary>
        /// True while the view shows a stacked image rather than a source file.
        /// </summary>
        public static bool GetShowStackedImage(Tool tool) => Read(tool, state => state.ShowStackedImage);

        public static int GetStackedImageCount(Tool tool) => Read(tool, state => state.StackedImages.Count);

        public static int GetCurrentStackedImage(Tool tool) => Read(tool, state => state.CurrentStackedImage);

        /// <summary>
        /// Makes the stacked image the one the view shows, in place of a source file.
        /// </summary>
        public static void SetCurrentStackedImage(Tool tool, int index) => Write(tool, state =>
        {
            state.CurrentStackedImage = index;
            state.ShowStackedImage = true;
        });

        public static string GetStackedImageName(Tool tool, int index)
        {
            StackedImage image = GetStackedImage(tool, index);
            return image == null ? string.Empty : image.Name;
        }

        public static void SetStackedImageName(Tool tool, int index, string name)
        {
            StackedImage image = GetStackedImage(tool, index);
            if (image != null)
            {
                image.Name = name ?? string.Empty;
            }
        }

        public static bool GetIsStackedImageVisible(Tool tool, int index)
        {
            StackedImage image = GetStackedImage(tool, index);
            return image != null && image.Visible;
        }

        public static void SetStackedImagesVisible(Tool tool, IndexSet indexes, bool visible)
        {
            ToolState state = GetState(tool);
            if (state == null || indexes == null)
            {
                return;
            }
            for (int index = 0; index < state.StackedImages.Count; index++)
            {
                if (indexes.Contains(index))
                {
                    state.StackedImages[index].Visible = visible;
                }
            }
        }

        public static AstroStackColourMapType GetColourMapType(Tool tool, int index)
        {
            StackedImage image = GetStackedImage(tool, index);
            return image == null ? AstroStackColourMapType.None : image.ColourMapType;
        }

        public static bool GetStackedLayerIsColourMapped(Tool tool, int index)
        {
            StackedImage image = GetStackedImage(tool, index);
            return image != null && image.IsColourMapped;
        }

        /// <summary>
        /// Removes the stacked images at the given indexes.
        /// </summary>
        private static void RemoveStackedImageEntries(Tool tool, IndexSet indexes) => Write(tool, state => Remove(state.StackedImages, indexes));

        #endregion

        #region Stacking options

        public static AstroStackAlignmentMethod GetAlignmentMethod(Tool tool) => Read(tool, state => state.AlignmentMethod);

        public static void SetAlignmentMethod(Tool tool, AstroStackAlignmentMethod method) => Write(tool, state => state.AlignmentMethod = method);

        public static AstroStackOperator GetStackOperator(Tool tool) => Read(tool, state => state.StackOperator);

        public static void SetStackOperator(Tool tool, AstroStackOperator stackOperator) => Write(tool, state => state.StackOperator = stackOperator);

        public static UnitValue GetSigmaClippingIterations(Tool tool)
        {
            ToolState state = GetState(tool);
            return state == null ? new UnitValue() : state.SigmaClippingIterations;
        }

        /// <summary>
        /// The pages pass false as the last argument; the value is kept either way.
        /// </summary>
        public static void SetSigmaClippingIterations(Tool tool, UnitValue value, bool isPreview)
        {
            ToolState state = GetState(tool);
            if (state != null && value != null)
            {
                state.SigmaClippingIterations = value;
            }
        }

        public static UnitValue GetSigmaClippingThreshold(Tool tool)
        {
            ToolState state = GetState(tool);
            return state == null ? new UnitValue() : state.SigmaClippingThreshold;
        }

        public static void SetSigmaClippingThreshold(Tool tool, UnitValue value, bool isPreview)
        {
            ToolState state = GetState(tool);
            if (state != null && value != null)
            {
                state.SigmaClippingThreshold = value;
            }
        }

        public static bool GetBackgroundCalibration(Tool tool) => Read(tool, state => state.BackgroundCalibration);

        public static void SetBackgroundCalibration(Tool tool, bool calibrate) => Write(tool, state => state.BackgroundCalibration = calibrate);

        public static bool GetDrizzleEnabled(Tool tool) => Read(tool, state => state.DrizzleEnabled);

        public static void SetDrizzleEnabled(Tool tool, bool enabled) => Write(tool, state => state.DrizzleEnabled = enabled);

        public static float GetDrizzleScale(Tool tool) => Read(tool, state => state.DrizzleScale);

        public static void SetDrizzleScale(Tool tool, float scale) => Write(tool, state => state.DrizzleScale = scale);

        public static float GetDrizzleFraction(Tool tool) => Read(tool, state => state.DrizzleFraction);

        public static void SetDrizzleFraction(Tool tool, float fraction) => Write(tool, state => state.DrizzleFraction = fraction);

        #endregion

        #region Tone stretch

        public static int GetMethod(Tool tool) => Read(tool, state => state.Method);

        public static void SetMethod(Tool tool, int method) => Write(tool, state => state.Method = method);

        public static float GetGamma(Tool tool) => Read(tool, state => state.Gamma);

        public static void SetGamma(Tool tool, float gamma) => Write(tool, state => state.Gamma = gamma);

        public static float GetFactor(Tool tool) => Read(tool, state => state.Factor);

        public static void SetFactor(Tool tool, float factor) => Write(tool, state => state.Factor = factor);

        public static float GetCompression(Tool tool) => Read(tool, state => state.Compression);

        public static void SetCompression(Tool tool, float compression) => Write(tool, state => state.Compression = compression);

        public static float GetBlackPoint(Tool tool) => Read(tool, state => state.BlackPoint);

        public static void SetBlackPoint(Tool tool, float blackPoint) => Write(tool, state => state.BlackPoint = blackPoint);

        public static bool GetApplyToneStretch(Tool tool) => Read(tool, state => state.ApplyToneStretch);

        public static void SetApplyToneStretch(Tool tool, bool apply) => Write(tool, state => state.ApplyToneStretch = apply);

        /// <summary>
        /// The stretch's controls (comboBox false) and its method box (comboBox true) are enabled
        /// while the stretch is applied.
        /// </summary>
        public static bool GetToneStretchOptionsEnabled(Tool tool, bool comboBox) => GetApplyToneStretch(tool);

        #endregion

        #region RAW options

        public static AstroStackCFAFormat GetCFAFormat(Tool tool) => Read(tool, state => state.CFAFormat);

        public static void SetCFAFormat(Tool tool, AstroStackCFAFormat format) => Write(tool, state => state.CFAFormat = format);

        public static AstroStackDemosaicMethod GetDemosaicMethod(Tool tool) => Read(tool, state => state.DemosaicMethod);

        public static void SetDemosaicMethod(Tool tool, AstroStackDemosaicMethod method) => Write(tool, state => state.DemosaicMethod = method);

        public static AstroStackWhiteBalance GetWhiteBalance(Tool tool) => Read(tool, state => state.WhiteBalance);

        public static void SetWhiteBalance(Tool tool, AstroStackWhiteBalance whiteBalance) => Write(tool, state => state.WhiteBalance = whiteBalance);

        public static bool GetSubtractBlackLevel(Tool tool) => Read(tool, state => state.SubtractBlackLevel);

        public static void SetSubtractBlackLevel(Tool tool, bool subtract) => Write(tool, state => state.SubtractBlackLevel = subtract);

        #endregion

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CanCopyFiles(Tool tool, int group, AstroStackImageType type)
        {
            return false;
        }

        public static void CopyFiles(Tool tool, int group, AstroStackImageType type)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CanCreateColourMappedImage(Tool tool)
        {
            return false;
        }

        public static void CreateColourMappedImage(Tool tool)
        {
        }

        /// <summary>
        /// Answers whether the stretch values were measured and set; the stand-in measures none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetAutoStretchValues(Tool tool)
        {
            return false;
        }
    }
}
