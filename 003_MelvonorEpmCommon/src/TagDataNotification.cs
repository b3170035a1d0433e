/*
 * Wraps a TagData record so that listeners get PropertyChanged notices when its fields change.
 * Each setter writes straight through to the wrapped TagData and raises a notice, named after the
 * property, only when the value differs. Changes inside TagCollectorData are relayed from that
 * object's own PropertyChanged event. CopyFrom pushes another TagData's fields through the same
 * setters. A separate flag, not part of the data contract, records whether the tag's identity
 * counts as saved.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    public class TagDataNotification : INotifyPropertyChanged
    {
        /// <summary>
        /// The only serialized member; m_tagIdSaved is not part of the data contract.
        /// </summary>
        [DataMember]
        private TagData m_data;
        /// <summary>
        /// Starts true only when the wrapped data already has a TagId; after that it changes only
        /// through TagIdSaved.
        /// </summary>
        private bool m_tagIdSaved;

        public TagDataNotification(TagData data)
        {        
            m_data = data;
            // A null TagId, or one equal to EpmNodeId.Null, counts as unsaved. A null data
            // argument fails here on the member access, before any subscription is made.
            if (m_data.TagId != null && m_data.TagId != EpmNodeId.Null)
                m_tagIdSaved = true;

            // Subscribing to the shared collector instance lets its changes surface as notices
            // from this wrapper.
            m_data.TagCollectorData.PropertyChanged += TagCollectorData_PropertyChanged;
        }

        void TagCollectorData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Relays the child's property name unchanged, with this wrapper as the sender.
            NotifyPropertyChanged(e.PropertyName);
        }

        public void CopyFrom(TagData tagData)
        {
            if(tagData == null)
                throw new ArgumentNullException("tagData");

            // Writes TagId directly to the data, bypassing the setter, so no TagId notice is
            // raised for it.
            m_data.TagId = tagData.TagId;
            // The remaining fields go through the setters, so each one raises a notice only if it
            // changed. Description throws on a null source value unless the current value is also
            // null, and EUId throws on a null source value that differs. Fields assigned before
            // such a throw stay changed.
            Name = tagData.Name;
            Description = tagData.Description;
            TagType = tagData.TagType;
            CollectorId = tagData.CollectorId;
            EUId = tagData.EUId;
            RangeClamping = tagData.RangeClamping;
            RangeHigh = tagData.RangeHigh;
            RangeLow = tagData.RangeLow;
            ScaleEnable = tagData.ScaleEnable;
            StorageSetId = tagData.StorageSetId;
            // Collector fields are set on the existing TagCollectorData instance, which keeps the
            // constructor's subscription; any notices it raises are relayed.
            TagCollectorData.Deadband = tagData.TagCollectorData.Deadband;
            TagCollectorData.DeadbandUnit = tagData.TagCollectorData.DeadbandUnit;
            TagCollectorData.Enable = tagData.TagCollectorData.Enable;
            TagCollectorData.High = tagData.TagCollectorData.High;
            TagCollectorData.Low = tagData.TagCollectorData.Low;
            TagCollectorData.Source = tagData.TagCollectorData.Source;
            // Deleted and TagIdSaved are not copied.
            IsRecording = tagData.IsRecording;
            IsCompressing = tagData.IsCompressing;
            Discrete = tagData.Discrete;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public EpmNodeId? TagId
        {
            get { return m_data.TagId; }
            set
            {
                // The equality guard, repeated in each setter, suppresses notices for no-op
                // assignments. For nullable ids, null equals null.
                if (value == m_data.TagId)
                    return;

                m_data.TagId = value;
                NotifyPropertyChanged("TagId");
            }
        }
        
        public string Name
        {
            get { return m_data.Name; }
            set
            {
                if (value == m_data.Name)
                    return;

                m_data.Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string Description
        {
            get { return m_data.Description; }
            set
            {
                // Checked before the null test, so assigning null when the description is already
                // null returns quietly instead of throwing.
                if (value == m_data.Description)
                    return;

                if (value == null)
                    throw new ArgumentNullException("value");

                m_data.Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public TagType TagType
        {
            get { return m_data.TagType; }
            set
            {
                if (value == m_data.TagType)
                    return;

                m_data.TagType = value;
                NotifyPropertyChanged("TagType");
            }
        }

        public EpmNodeId? CollectorId
        {
            get { return m_data.CollectorId; }
            set
            {
                if (value == m_data.CollectorId)
                    return;

                m_data.CollectorId = value;
                NotifyPropertyChanged("CollectorId");
            }
        }

        /// <summary>
        /// Read-only: the instance is shared with the wrapped data, and its changes arrive through
        /// the relay handler.
        /// </summary>
        public TagCollectorData TagCollectorData
        {
            get { return m_data.TagCollectorData; }
        }

        public EpmNodeId? StorageSetId
        {
            get { return m_data.StorageSetId; }
            set
            {
                if (value == m_data.StorageSetId)
                    return;

                m_data.StorageSetId = value;
                NotifyPropertyChanged("StorageSetId");
            }
        }

        public bool IsRecording
        {
            get { return m_data.IsRecording; }
            set
            {
                if (value == m_data.IsRecording)
                    return;

                m_data.IsRecording = value;
                NotifyPropertyChanged("IsRecording");
            }
        }

        public bool IsCompressing
        {
            get { return m_data.IsCompressing; }
            set
            {
                if (value == m_data.IsCompressing)
                    return;

                m_data.IsCompressing = value;
                NotifyPropertyChanged("IsCompressing");
            }
        }

        public Boolean Discrete
        {
            get { return m_data.Discrete; }
            set
            {
                if (value == m_data.Discrete)
                    return;

                m_data.Discrete = value;
                NotifyPropertyChanged("Discrete");
            }
        }

        public EpmNodeId? EUId
        {
            get { return m_data.EUId; }
            set
            {
                if (value == m_data.EUId)
                    return;

                // Reached only when the value differs, so null throws only while the current EUId
                // is non-null.
                if (value == null)
                    throw new ArgumentException("value could not be null");

                m_data.EUId = value;
                NotifyPropertyChanged("EUId");
            }
        }

        public bool ScaleEnable
        {
            get { return m_data.ScaleEnable; }
            set
            {
                if (value == m_data.ScaleEnable)
                    return;

                m_data.ScaleEnable = value;
                NotifyPropertyChanged("ScaleEnable");
            }
        }

        public double RangeLow
        {
            get { return m_data.RangeLow; }
            set
            {
                // NaN never equals itself, so assigning NaN raises a notice every time, even when
                // RangeLow is already NaN.
                if (value == m_data.RangeLow)
                    return;

                m_data.RangeLow = value;
                NotifyPropertyChanged("RangeLow");
            }
        }

        /// <summary>
        /// No check ties RangeHigh to RangeLow; either one can be set past the other.
        /// </summary>
        public double RangeHigh
        {
            get { return m_data.RangeHigh; }
            set
            {
                if (value == m_data.RangeHigh)
                    return;

                m_data.RangeHigh = value;
                NotifyPropertyChanged("RangeHigh");
            }
        }

        public RangeClampingType RangeClamping
        {
            get { return m_data.RangeClamping; }
            set
            {
                if (value == m_data.RangeClamping)
                    return;

                m_data.RangeClamping = value;
                NotifyPropertyChanged("RangeClamping");
            }
        }

        public bool Deleted
        {
            get { return m_data.Deleted; }
            set
            {
                if (value == m_data.Deleted)
                    return;

                m_data.Deleted = value;
                NotifyPropertyChanged("Deleted");
            }
        }

        public bool TagIdSaved
        {
            get { return m_tagIdSaved; }
            set
            {
                if (value == m_tagIdSaved)
                    return;

                // Both marking and unmarking need a non-null TagId; a no-op assignment returns
                // before this check.
                if (m_data.TagId == null)
                    throw new InvalidOperationException("Tag must have an identity");
                
                m_tagIdSaved = value;
                NotifyPropertyChanged("TagIdSaved");
            }
        }

        public TagData Data
        {
            // Returns the wrapped object itself; writing to it directly raises no notices.
            get { return m_data; }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
