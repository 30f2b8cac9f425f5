/*
 * Declares the option enums used by persona settings and the contracts that settings objects
 * implement. ISettings covers reading from an XmlReader and writing to an XmlWriter, with PostLoad
 * and PreSave hooks. IWindowSettings extends it with remembered file paths and an integer
 * place-file filter.
 */
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
	/// <summary>
	/// Each member has an explicit value, so reordering members keeps every integer unchanged.
	/// </summary>
	public enum DevelopAutoNoiseReductionType
	{
		AutoReduceLumaAndChromaNoise = 0,
		AutoReduceChromaNoise = 1,
		DontAutoReduceNoise = 2
	}
	public enum DevelopExposureBiasType
	{
		BiasAndIntegrate = 0,
		BiasAndSet = 1,
		DontBias = 2
	}

	public enum DevelopLensProfileSelectionModeType
	{
		NoLensProfile = 0,
		AutoSelect = 1,
		LastUsed = 2
	}

	public enum DevelopMapDefaultType
	{
		Africa = 0,
		Asia = 1,
		Europe = 2,
		NorthAmerica = 3,
		SouthAmerica = 4
	}

	public enum DuplicateSelectionFromImageNodeActionType
	{
		Rasterise = 0,
		Create = 1
	}

	public enum EffectOnVectorSelectionActionType
	{
		Rasterise = 0,
		None = 1
	}

	/// <summary>
	/// Shared member names carry different numbers across these enums (Rasterise is 0 elsewhere but
	/// 1 here), so casting between them by value changes meaning.
	/// </summary>
	public enum EraseFromVectorSelectionActionType
	{
		Create = 0,
		Rasterise = 1,
		None = 2
	}

	public enum OtherBrushOnVectorSelectionActionType
	{
		Rasterise = 0,
		None = 1
	}

	public enum PaintOnNoSelectionActionType
	{
		Create = 0,
		None = 1
	}

	public interface ISettings
	{
		bool IsLoaded { get; set; }
		string Name { get; }

		bool Load(XmlReader reader);
		void Save(XmlWriter writer);
		void PostLoad();
		void PreSave();
	}

	public interface IWindowSettings : ISettings
	{
		int LastPlaceFileFilter { get; set; }
		string LastExportFilePath { get; set; }
		string LastExportLUTFilePath { get; set; }
		string LastImportXmpFilePath { get; set; }
		string LastOpenDocumentPath { get; set; }
		string LastSaveFilePath { get; set; }
	}
}
