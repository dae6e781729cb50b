/*
 * Identifies a download link by its link type and index, and records a type and, for the 8, 16 and
 * 32 bit types, a subtype that are filled in later through the internal setters. Identity rests
 * only on link type and index: equality, hashing and the operators ignore the recorded type and
 * subtype, so two instances for the same link compare equal whatever typing each carries. SetType
 * has to come before SetSubType, because a subtype is only accepted once the type is one of the
 * bit types. The nested comparer orders links by index, then by link type.
 */
using System;
using System.Collections;
using Type = MelriVel.CommunicationObjectController.Type;
using Subtype = MelriVel.CommunicationObjectController.Subtype;

namespace DownloadComponent.Reconstruction
{
    public class LinkInfo
    {
        private readonly DownloadDefinitions.LinkTypes _linkType;
        private readonly int _linkIndex;

        private Type _type = Type._none;
        /// <summary>
        /// Holds the enum's default value until SetSubType succeeds.
        /// </summary>
        private Subtype _subtype;

        public LinkInfo(DownloadDefinitions.LinkTypes linkType, int linkIndex)
        {
            _linkType = linkType;
            _linkIndex = linkIndex;
        }

        public DownloadDefinitions.LinkTypes LinkType
        {
            get { return _linkType; }
        }

        public int LinkIndex
        {
            get { return _linkIndex; }
        }

        public Type Type
        {
            get { return _type; }
        }

        public Subtype Subtype
        {
            get { return _subtype; }
        }

        /// <summary>
        /// Setting the same type again is allowed. Any different value, _none included, throws once a
        /// type is set.
        /// </summary>
        internal void SetType(Type type)
        {
            // While the type is still _none any value passes, so setting _none on an untyped link
            // leaves it untyped.
            if (_type != Type._none && _type != type) {
                throw new ArgumentException(string.Format("Type of link {0} already set to {1}. Tried to set to new type {2}", _linkIndex, _type, type));
            }
            _type = type;
        }

        public bool IsFullyTyped
        {
            get {
                if (Type == Type._none) {
                    return false;
                    
                }   
                // A bit type without a subtype still counts as incomplete, while any other type
                // except _none is complete on its own.
                if ((Type == Type._8Bit | Type == Type._16Bit | Type == Type._32Bit) && Subtype == Subtype.none) {
                    return false;
                }

                return true; 
            }
        }

        public bool TypeAlreadySet
        {
            get { return _type != Type._none; }
        }

        public bool SubTypeAlreadySet
        {
            get { return _subtype != Subtype.none; }
        }

        public bool IsTypeWithSubtype {
            get {
                return (_type == Type._8Bit || _type == Type._16Bit || _type == Type._32Bit); 
            }
        }

        /// <summary>
        /// none is rejected, and only the 8, 16 and 32 bit types accept a subtype. A later
        /// valid call replaces an earlier subtype.
        /// </summary>
        internal void SetSubType(Subtype subtype)
        {
            if (subtype == Subtype.none) {
                throw new ArgumentException(string.Format("SubType of link {0} already set to {1}. Tried to set to new type {2}", _linkIndex, _subtype, subtype));
            }

            // Calling this before SetType also lands here, since _none is not a bit type.
            if (!IsTypeWithSubtype) {
                throw new NotSupportedException(string.Format("SubType of link {0} cannot be set to {1}, because type {2} does not have a subtype subtype", _linkIndex, subtype, _type));
            }

            // EIS5 is accepted only for 16 bit.
            if (Type == Type._8Bit || Type == Type._32Bit) {
                if (subtype == Subtype.EIS5) {
                    throw new NotSupportedException(string.Format("SubType of link {0} with type {1} cannot be set to subtype {2}", _linkIndex, _type, subtype));
                }
            }

            _subtype = subtype;
        }

        public override int GetHashCode()
        {
            // Uses only the fields that Equals compares, so equal links hash alike; for example
            // index 3 adds 87 to the link type's hash.
            return _linkType.GetHashCode() + 29 * _linkIndex;
        }

        public static bool operator == (LinkInfo leftHandSide, LinkInfo rightHandSide)
        {
            if (!ReferenceEquals(leftHandSide, null)) {
                return leftHandSide.Equals(rightHandSide);
            }

            // With a null left side the result is true only when the right side is null too,
            // because Equals returns false for a null argument.
            return ReferenceEquals(rightHandSide, null) || rightHandSide.Equals(leftHandSide);
        }

        public static bool operator != (LinkInfo leftHandSide, LinkInfo rightHandSide)
        {
            return !(leftHandSide == rightHandSide);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) {
                return true;
            }

            var other = obj as LinkInfo;
            if (ReferenceEquals(other, null)) {
                return false;
            }

            // Type and subtype are deliberately left out, so typing a link never changes its
            // equality or hash.
            if (_linkType != other._linkType) {
                return false;
            }

            if (_linkIndex != other._linkIndex) {
                return false;
            }

            return true;
        }


        internal class LinkInfoComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                // A non-LinkInfo argument throws InvalidCastException here, and a null one throws
                // on the property access below.
                var linkInfoX = (LinkInfo) x;
                var linkInfoY = (LinkInfo) y;

                // Equal indexes fall back to the link type's enum order, so two links with index 2
                // sort by their LinkType values.
                if (linkInfoX.LinkIndex == linkInfoY.LinkIndex) {
                    return linkInfoX.LinkType.CompareTo(linkInfoY.LinkType);
                }

                return linkInfoX.LinkIndex.CompareTo(linkInfoY.LinkIndex);
            }
        }
    }
}
