/*
 * Holds a print colour dialog's state. Replacing the chosen document profile or the profile list
 * raises OnPropertyChanged with that property's name. ICMTypes and RenderingIntents list every
 * value of their enums as choices.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace Velmelia.Interop.Persona.Models
{
    public class PrintColourDialogModel : DialogModelBase
    {
        protected Document                              m_document;
        protected Persona.Data.BookEntry                m_book;
        protected PrintDocumentModel                    m_model;
        protected string                                m_strDocumentProfile;
        protected System.Collections.Generic.List<string>     m_lstProfiles;

        public PrintDocumentModel BaseModel
        {
            get
            {
                return m_model;
            }
        }
        public virtual string DocumentProfile
        {
            get
            {
                return m_strDocumentProfile;
            }
            set
            {
                // When the current value is null, only a non-null value counts as a change.
                // Otherwise the strings are compared by content, so setting the same text again
                // raises nothing.
                if (!(m_strDocumentProfile?.Equals(value) ?? value == null))
                {
                    m_strDocumentProfile = value;
                    OnPropertyChanged("DocumentProfile");
                }
            }
        }
        public virtual System.Collections.Generic.List<string> Profiles
        {
            get
            {
                return m_lstProfiles;
            }
            set
            {
                // List<string> does not override Equals, so this compares references. A new list
                // with the same items still notifies, while editing the current list in place does
                // not.
                if (!(m_lstProfiles?.Equals(value) ?? value == null))
                {
                    m_lstProfiles = value;
                    OnPropertyChanged("Profiles");
                }
            }
        }
        public virtual System.Array ICMTypes
        {
            get
            {
                return Enum.GetValues(typeof(Persona.Data.ICMTypeEnum));
            }
        }
        public virtual System.Array RenderingIntents
        {
            get
            {
                return Enum.GetValues(typeof(Persona.Data.RenderingIntentEnum));
            }
        }
    }
}
