// Stands in for the native engine: the channels page reads the channel layout of the current
// document from the engine (its colour format, how many composite, selection, pixel selection and
// spare channels it has, and each channel's name and flags), and each channel's commands have the
// engine act on the document: reset the channels, show or hide one, make it editable, load it into
// the pixel selection or combine it with it, save it as a spare channel, select, clear, fill or
// make it grey, select all or nothing, invert the selection, toggle the quick mask, rename, delete
// or duplicate a spare channel. The engine is not here: there is no document, so the layout stays
// empty and no command reaches a channel.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ChannelsPageDataSource
    {
        private void OnChannelsChangedNotify()
        {
        }

        private void OnReset(object parameter)
        {
        }

        private void OnVisible(object parameter)
        {
        }

        private void OnEditable(object parameter)
        {
        }
    }

    public partial class ChannelsDataSourceNormalItem
    {
        private void SaveAsSpare()
        {
        }

        private void LoadToRasterSelection()
        {
        }

        private void AddToRasterSelection()
        {
        }

        private void SubtractFromRasterSelection()
        {
        }

        private void IntersectWithRasterSelection()
        {
        }

        private void SelectItem()
        {
        }
    }

    public partial class ChannelsDataSourceSelectionItem
    {
        private void SaveAsSpare()
        {
        }

        private void Clear()
        {
        }

        private void Fill()
        {
        }

        private void CreateGrey()
        {
        }
    }

    public partial class ChannelsDataSourceRasterSelectionItem
    {
        private void SaveAsSpare()
        {
        }

        private void SelectAll()
        {
        }

        private void Deselect()
        {
        }
    }

    public partial class ChannelsDataSourceItem
    {
        private void Invert()
        {
        }

        private void ToggleQuickMask()
        {
        }
    }

    public partial class ChannelsDataSourceSpareItem
    {
        private void OnRename(object parameter)
        {
        }

        private void OnDelete(object parameter)
        {
        }

        private void OnDuplicate(object parameter)
        {
        }
    }
}
