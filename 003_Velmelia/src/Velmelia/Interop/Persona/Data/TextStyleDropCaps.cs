using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
#pragma warning disable CS1587

    /// <summary>
    /// Drop caps paragraph style properties.
    /// </summary>
    public class TextStyleDropCaps : TextStyleEditCategory
    {
        /// <summary>
        /// Turn on or off drop cap effect.
        /// </summary>
        /// <returns>
        /// True if drop caps are enabled, or null if the selection includes both states.
        /// </returns>
        public virtual System.Nullable<bool> DropCapsEnabled
        {
            get { return m_dropCapsEnabled; }
            set
            {
                // Comparing nullables treats null as different from both true and false. Moving
                // between the mixed-selection state and a definite value therefore counts as a
                // change.
                if (m_dropCapsEnabled != value)
                {
                    m_dropCapsEnabled = value;
                    OnDropCapsEnabledChanged();
                    OnPropertyChanged("DropCapsEnabled");
                }
            }
        }

        /// <summary>
        /// Turn on or off Align Drop Caps to Left Margin option.
        /// </summary>
        /// <returns>
        /// True if Align Drop Caps to Left Margin is enabled, or null if the selection includes both states.
        /// </returns>
        public virtual System.Nullable<bool> DropCapAlignLeftEdge
        {
            get { return m_dropCapAlignLeftEdge; }
            set
            {
                if (m_dropCapAlignLeftEdge != value)
                {
                    m_dropCapAlignLeftEdge = value;
                    OnDropCapAlignLeftEdgeChanged();
                    OnPropertyChanged("DropCapAlignLeftEdge");
                }
            }
        }

        /// <summary>
        /// Toggle whether or not to scale drop caps for descenders.
        /// </summary>
        public virtual System.Nullable<bool> DropCapScaleForDescenders
        {
            get { return m_dropCapScaleForDescenders; }
            set
            {
                if (m_dropCapScaleForDescenders != value)
                {
                    m_dropCapScaleForDescenders = value;
                    OnDropCapScaleForDescendersChanged();
                    OnPropertyChanged("DropCapScaleForDescenders");
                }
            }
        }

        /// <summary>
        /// Indicates whether the distance to text is set.
        /// </summary>
        /// <seealso cref="DropCapDistanceToText"/>
        public virtual bool DropCapDistanceToTextIsSet
        {
            // U1 marshalling passes the bool as a single byte across interop.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_dropCapDistanceToTextIsSet; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_dropCapDistanceToTextIsSet != value)
                {
                    m_dropCapDistanceToTextIsSet = value;
                    OnDropCapDistanceToTextIsSetChanged();
                    OnPropertyChanged("DropCapDistanceToTextIsSet");
                }
            }
        }

        /// <summary>
        /// The distance between the drop cap and the adjacent text.
        /// </summary>
        public virtual UnitValue DropCapDistanceToText
        {
            // Unlike the boolean properties, this setter has no equality check. Assigning the same
            // value still calls Edit and UpdatePreviews and raises PropertyChanged.
            get
            {
                return m_dropCapDistanceToText;
            }
            set
            {
                m_dropCapDistanceToText = value;
                OnDropCapDistanceToTextChanged();
                OnPropertyChanged("DropCapDistanceToText");
            }
        }

        /// <summary>
        /// Indicates whether the drop cap height is set.
        /// </summary>
        /// <seealso cref="DropCapHeight"/>
        public virtual bool DropCapHeightIsSet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_dropCapHeightIsSet; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_dropCapHeightIsSet != value)
                {
                    m_dropCapHeightIsSet = value;
                    OnDropCapHeightIsSetChanged();
                    OnPropertyChanged("DropCapHeightIsSet");
                }
            }
        }

        /// <summary>
        /// The number of lines this drop cap will drop over.
        /// </summary>
        public virtual int DropCapHeight
        {
            get
            {
                return m_dropCapHeight;
            }
            // No equality check here either, so every assignment records an edit.
            set
            {
                m_dropCapHeight = value;
                OnDropCapHeightChanged();
                OnPropertyChanged("DropCapHeight");
            }
        }

        /// <summary>
        /// The number of characters in a text paragraph to be treated as a drop cap.
        /// </summary>
        public virtual int DropCapCharacters
        {
            get
            {
                return m_dropCapCharacters;
            }
            // No equality check, so every assignment records an edit for the character count.
            set
            {
                m_dropCapCharacters = value;
                OnDropCapCharactersChanged();
                OnPropertyChanged("DropCapCharacters");
            }
        }

        /// <summary>
        /// Indicates whether the number of drop cap characters is set.
        /// </summary>
        /// <seealso cref="DropCapCharacters"/>
        public virtual bool DropCapCharactersIsSet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_dropCapCharactersIsSet; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_dropCapCharactersIsSet != value)
                {
                    m_dropCapCharactersIsSet = value;
                    OnDropCapCharactersIsSetChanged();
                    OnPropertyChanged("DropCapCharactersIsSet");
                }
            }
        }

        /// <summary>
        /// When turned on, the number of drop cap characters only requires one character if possible.
        /// </summary>
        public virtual System.Nullable<bool> DropCapCharactersAuto
        {
            get { return m_dropCapCharactersAuto; }
            set
            {
                if (m_dropCapCharactersAuto != value)
                {
                    m_dropCapCharactersAuto = value;
                    OnDropCapCharactersAutoChanged();
                    OnPropertyChanged("DropCapCharactersAuto");
                }
            }
        }

        /// <summary>
        /// A list of all character styles in the document.
        /// </summary>
        public virtual List<ListCharacterStyle> CharacterStyles
        {
            get
            {
                return m_characterStyles;
            }
            set
            {
                if (m_characterStyles != value)
                {
                    m_characterStyles = value;
                    OnPropertyChanged("CharacterStyles");
                }
            }
        }

        /// <summary>
        /// The character style that will be applied to the drop cap.
        /// </summary>
        public virtual ListCharacterStyle DropCapCharacterStyle
        {
            get
            {
                return m_dropCapCharacterStyle;
            }
            set
            {
                // object.Equals handles a null on either side, so clearing the style or setting it
                // from null raises the callbacks only when the value really differs.
                if (!object.Equals(m_dropCapCharacterStyle, value))
                {
                    m_dropCapCharacterStyle = value;
                    OnDropCapCharacterStyleChanged();
                    OnPropertyChanged("DropCapCharacterStyle");
                }
            }
        }

        /// <summary>
        /// Find the character style matching the supplied name.
        /// </summary>
        /// <returns>
        /// A ListCharacterStyle or null.
        /// </returns>
        public ListCharacterStyle FindCharacterStyle(string style)
        {
            // A null or empty name returns the entry at index 1, which requires the list to hold
            // at least two styles. Index 0 is never returned by this path.
            if (string.IsNullOrEmpty(style))
            {
                return m_characterStyles[1];
            }

            foreach (ListCharacterStyle charStyle in m_characterStyles)
            {
                // This compares Text with the culture-sensitive string.CompareTo, while
                // CopyStateFromBackend matches on Name with ==. The two lookups can therefore
                // disagree for the same string.
                if (charStyle.Text.CompareTo(style) == 0)
                {
                    return charStyle;
                }
            }

            // Null means no entry's Text matched; callers must handle it.
            return null;
        }


        #region Public Callbacks

        /// <summary>
        /// Called when the selection or associated options change.
        /// </summary>
        public virtual void OnSelectionChanged()
        {
            // The apply state is recalculated for drop caps whenever the selection changes, which
            // affects whether these settings apply to the current selection.
            StyleApply notAppliedReason = m_textStyleEdit.GetNotAppliedReason(OpType.DropCaps);
            UpdateStyleApply(notAppliedReason);
        }

        /// <summary>
        /// Called just before properties are committed to the backend.
        /// </summary>
        public virtual void OnAboutToChangeStyle()
        {
        }

        /// <summary>
        /// Called after the paragraph style has been committed to the backend.
        /// </summary>
        public virtual void OnStyleChanged()
        {
        }

        /// <summary>
        /// Called when the units have been changed.
        /// </summary>
        public virtual void OnUnitsChanged()
        {
        }

        /// <summary>
        /// Called when the drop caps state is modified.
        /// </summary>
        public virtual void OnDropCapsEnabledChanged()
        {
            // The backend edit is recorded before the previews are refreshed, so the previews
            // reflect the new value.
            Edit(Story.DropCapFields.DropCaps);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when Align to Left Edge changes.
        /// </summary>
        public virtual void OnDropCapAlignLeftEdgeChanged()
        {
            Edit(Story.DropCapFields.AlignLeftEdge);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps scale for descenders is modified.
        /// </summary>
        public virtual void OnDropCapScaleForDescendersChanged()
        {
            Edit(Story.DropCapFields.ScaleForDescenders);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps distance to text is modified.
        /// </summary>
        public void OnDropCapDistanceToTextIsSetChanged()
        {
            // Clearing the flag drops the pending distance delta so the style falls back to its
            // inherited value. Setting the flag to true records nothing itself; the edit comes
            // from the value setter.
            if (!DropCapDistanceToTextIsSet)
            {
                RemoveDropCapDelta(Story.DropCapFields.DropCapDistanceToText);
            }
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps distance to text is modified.
        /// </summary>
        public virtual void OnDropCapDistanceToTextChanged()
        {
            Edit(Story.DropCapFields.DropCapDistanceToText);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps height is modified.
        /// </summary>
        public void OnDropCapHeightIsSetChanged()
        {
            // Same rule as for distance: only clearing the flag removes the height delta.
            if (!DropCapHeightIsSet)
            {
                RemoveDropCapDelta(Story.DropCapFields.DropCapHeight);
            }
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps height is modified.
        /// </summary>
        public virtual void OnDropCapHeightChanged()
        {
            Edit(Story.DropCapFields.DropCapHeight);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps character count is modified.
        /// </summary>
        public void OnDropCapCharactersIsSetChanged()
        {
            // Only clearing the flag removes the character count delta.
            if (!DropCapCharactersIsSet)
            {
                RemoveDropCapDelta(Story.DropCapFields.DropCapCharacters);
            }
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps character count is modified.
        /// </summary>
        public virtual void OnDropCapCharactersChanged()
        {
            Edit(Story.DropCapFields.DropCapCharacters);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when the drop caps character count Auto setting is modified.
        /// </summary>
        public virtual void OnDropCapCharactersAutoChanged()
        {
            // Auto records its edit on its own DropCapCharactersAuto field.
            Edit(Story.DropCapFields.DropCapCharactersAuto);
            UpdatePreviews();
        }

        /// <summary>
        /// Called when drop caps character style is modified.
        /// </summary>
        public virtual void OnDropCapCharacterStyleChanged()
        {
            // The character style is not written back in ApplyCategoryState; its only edit is
            // recorded here.
            Edit(Story.DropCapFields.DropCapCharacterStyle);
            UpdatePreviews();
        }
        #endregion

        #region Internal Helpers

        /// <summary>
        /// An override.
        /// </summary>
        internal override bool ApplyCategoryState()
        {
            // Tri-state values are passed as they are, so a null (mixed) state is handed to
            // SetDirty unchanged.
            SetDirty(Story.DropCapFields.DropCaps, DropCapsEnabled);
            SetDirty(Story.DropCapFields.AlignLeftEdge, DropCapAlignLeftEdge);
            SetDirty(Story.DropCapFields.ScaleForDescenders, DropCapScaleForDescenders);

            // The distance is passed with UnitHandling.UsePoints together with the TabPref of the
            // story edit, and the field id is repeated as the last argument.
            SetDirtyOnSetting(Story.DropCapFields.DropCapDistanceToText, DropCapDistanceToTextIsSet, DropCapDistanceToText, m_textStyleEdit.StoryEdit.TabPref, UnitHandling.UsePoints, Story.DropCapFields.DropCapDistanceToText);
            // Height is passed with no extra field id, unlike the distance and character count
            // calls around it.
            SetDirtyOnSetting(Story.DropCapFields.DropCapHeight, DropCapHeightIsSet, DropCapHeight);
            SetDirtyOnSetting(Story.DropCapFields.DropCapCharacters, DropCapCharactersIsSet, DropCapCharacters, Story.DropCapFields.DropCapCharacters);
            // Auto is applied after the character count, and both refer to related backend fields.
            SetDirty(Story.DropCapFields.DropCapCharactersAuto, DropCapCharactersAuto);

            // This always reports success; nothing above can make it return false.
            return true;
        }

        /// <summary>
        /// An override.
        /// </summary>
        internal override void CopyStateFromBackend()
        {
            // All three backend objects are disposed when the block ends, so nothing read from
            // them may be kept past it unless it has been copied into a field.
            using (MemberDropCap propertiesInfo = m_textStyleEdit.StoryEdit.EditDoc.CreateMemberDropCap())
            using (MemberStyleState propertyState = m_textStyleEdit.StoryEdit.EditStyle.GetMemberDropCap())
            using (MemberDropCap properties = propertyState.properties)
            {
                // Each assignment below goes through the public setter, which raises the change
                // callbacks. Loading from the backend therefore also calls Edit and UpdatePreviews
                // for every property that changes.
                DropCapsEnabled = CopyPropertyFromBackend(properties.m_fDisplayDropCaps, properties.m_fDisplayDropCaps, propertyState.flags, StyleAttribFlags.kDisplayDropCap);
                DropCapAlignLeftEdge = CopyPropertyFromBackend(properties.m_fAlignDropCaps, properties.m_fAlignDropCaps, propertyState.flags, StyleAttribFlags.kAlignDropCaps);
                DropCapScaleForDescenders = CopyPropertyFromBackend(properties.m_fScaleDropCaps, properties.m_fScaleDropCaps, propertyState.flags, StyleAttribFlags.kScaleDropCaps);
                // The IsSet flag is assigned before its value. The flag's handler only removes a
                // delta when the flag becomes false, and the value setter that follows records the
                // edit again.
                DropCapDistanceToTextIsSet = CopyUnitPropertyFromBackend(properties.m_iDistToText, properties.m_iDistToText, Options.CurrentMeasurementUnit, propertyState.flags, StyleAttribFlags.kDropCapDistToBridge);
                // The distance is taken from the backend even when the IsSet flag above is false.
                // The setter has no equality check, so this line always raises its callbacks.
                DropCapDistanceToText = UnitValue.Create(properties.m_iDistToText, Options.CurrentMeasurementUnit);
                DropCapHeightIsSet = CopyIntPropertyFromBackend(properties.m_iDropCapLines, properties.m_iDropCapLines, properties.m_iDropCapLines, propertyState.flags, StyleAttribFlags.kDropCapLines);
                // Like the distance, this is copied whether or not the height is set, and its
                // setter always fires.
                DropCapHeight = properties.m_iDropCapLines;
                DropCapCharactersIsSet = CopyIntPropertyFromBackend(properties.m_iNumMagic, properties.m_iNumMagic, properties.m_iNumMagic, propertyState.flags, StyleAttribFlags.kNumMagic);
                DropCapCharacters = properties.m_iNumMagic;
                DropCapCharactersAuto = CopyPropertyFromBackend(properties.m_fOneCharMagic, properties.m_fOneCharMagic, propertyState.flags, StyleAttribFlags.kOneCharMagic);

                {
                    // The full gallery is read on every load, so CharacterStyles is rebuilt each
                    // time the state is copied.
                    StyleGalleries styleGals = (StyleGalleries)m_textStyleEdit.StoryEdit.EditDoc.GetStyleGalleries();

                    List<ListCharacterStyle> characterStyles = new List<ListCharacterStyle>();
                    foreach (ListCharacterStyle charStyle in styleGals.CharacterStyles)
                    {
                        // Internal, deleted and unnamed styles are left out of the list shown to
                        // the user.
                        if (charStyle.IsInternal == false && charStyle.HasBeenDeleted == false && charStyle.Name.Length > 0)
                        {
                            characterStyles.Add(charStyle);
                        }
                    }

                    // A new list instance never equals the old reference, so PropertyChanged for
                    // CharacterStyles is raised on every load.
                    CharacterStyles = characterStyles;

                    // The backend style name is read only when this field has a delta or an
                    // all-follow entry. Otherwise the drop cap character style is cleared.
                    if (m_deltas[(int)Story.DropCapFields.DropCapCharacterStyle] != null ||
                        m_allFollowStyle[(int)Story.DropCapFields.DropCapCharacterStyle] != null)
                    {
                        string currentStyleName = properties.m_haQClipboard.Get();
                        if (currentStyleName != null &&
                            currentStyleName.Length != 0)
                        {
                            // This matches on Name against the unfiltered gallery, so the result
                            // can be a style that is not in CharacterStyles. If no name matches,
                            // DropCapCharacterStyle keeps its previous value.
                            foreach (ListCharacterStyle charStyle in styleGals.CharacterStyles)
                            {
                                if (charStyle.Name == currentStyleName)
                                {
                                    DropCapCharacterStyle = charStyle;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // An empty or null backend name clears the style rather than leaving
                            // the previous one.
                            DropCapCharacterStyle = null;
                        }
                    }
                    else
                    {
                        DropCapCharacterStyle = null;
                    }
                }
            }
        }
        #endregion

        #region Data members
        /// <summary>
        /// Drop caps state.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected System.Nullable<bool> m_dropCapsEnabled;

        /// <summary>
        /// Align Left Edge state.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected System.Nullable<bool> m_dropCapAlignLeftEdge;

        /// <summary>
        /// Whether drop caps should be scaled for descenders.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected System.Nullable<bool> m_dropCapScaleForDescenders;

        /// <summary>
        /// Whether drop caps distance to text has been set.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected bool m_dropCapDistanceToTextIsSet;

        /// <summary>
        /// The drop caps distance to text.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected UnitValue m_dropCapDistanceToText;

        /// <summary>
        /// Whether the drop caps height has been set.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected bool m_dropCapHeightIsSet;

        /// <summary>
        /// Drop caps height.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected int m_dropCapHeight;

        /// <summary>
        /// Whether the number of drop cap characters has been set.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected bool m_dropCapCharactersIsSet;

        /// <summary>
        /// Drop cap character count.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected int m_dropCapCharacters;

        /// <summary>
        /// Whether the number of drop caps is Auto.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected System.Nullable<bool> m_dropCapCharactersAuto;

        /// <summary>
        /// A list of available character styles.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected List<ListCharacterStyle> m_characterStyles;

        /// <summary>
        /// The drop cap character style.
        /// </summary>
        /// <group Category_Drop_Caps/>
        protected ListCharacterStyle m_dropCapCharacterStyle;
        #endregion
    }
#pragma warning restore CS1587
}
