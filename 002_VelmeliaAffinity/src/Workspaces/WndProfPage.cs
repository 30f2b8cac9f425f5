using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Velmelia.Affinity;
using Velmelia.Affinity.Services;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Serialized as a "Page" element, with Id and IsSizeableWhenFloating as XML attributes.
    /// </summary>
    [XmlType("Page")]
    public class WndProfPage : WndProfObject
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public bool IsSizeableWhenFloating { get; set; }

        /// <summary>
        /// Base fields are copied first, then the page Id (the name of its page type when the page
        /// was made by its identifier alone).
        /// </summary>
        protected void GetFromStudioPage(StudioPage page)
        {
            GetFromStudioObject(page);
            Id = page.Id ?? Application.Current.GetService<PageService>().GetPageTypeFromUID(page.UId)?.Name;
        }

        /// <summary>
        /// Equal only to another WndProfPage with matching base fields, Id and
        /// IsSizeableWhenFloating; null or another type compares unequal.
        /// </summary>
        public override bool IsEqual(WndProfObject ob)
        {
            WndProfPage p = ob as WndProfPage;
            if (p == null)
                return false;
            if (!base.IsEqual(p))
                return false;

            return
                Id == p.Id &&
                IsSizeableWhenFloating == p.IsSizeableWhenFloating;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public WndProfPage()
        {
        }

        public WndProfPage(StudioPage page)
        {
            GetFromStudioPage(page);
        }

        public override StudioObject Get(Workspace workspace)
        {
            PageService ps = Application.Current.GetService<PageService>();
            // Id holds a page type, mapped to a UID before the workspace's page factory creates a
            // new page.
            var uid = ps.GetUIDFromPageType(Id);
            // The titles are those of the page of that UID in the workspace's own layout.
            StudioPage page = workspace.GetDefaultPage(uid);
            Interop.Persona.Workspaces.IPageDescriptor pageDescriptor = new Interop.Persona.Workspaces.IPageDescriptor(uid)
            {
                LongName = page?.Title,
                ShortName = page?.ShortTitle,
            };
            StudioObject pg = workspace.PageFactory.Create(pageDescriptor);
            return pg;
        }
    }
}
