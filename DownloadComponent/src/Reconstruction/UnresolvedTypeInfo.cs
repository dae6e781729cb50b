/*
 * Wraps one link entry whose subtype must be chosen, exposing its index, type and current subtype
 * and the subtypes allowed for its type. Construction immediately stores the default subtype in
 * the link, and Resolve later replaces it, so the link carries a subtype whether or not a choice
 * is ever made. The static helpers turn a type or subtype into a display name through the
 * controller.
 */
using MelriVel;
using Subtype = MelriVel.CommunicationObjectController.Subtype;
using Type = MelriVel.CommunicationObjectController.Type;

namespace DownloadComponent.Reconstruction
{
    public class UnresolvedTypeInfo
    {
        private readonly LinkInfo _linkInfo;

        /// <summary>
        /// The default is written here so that an entry nobody resolves still holds unsigned.
        /// </summary>
        internal UnresolvedTypeInfo(LinkInfo linkInfo)
        {
            _linkInfo = linkInfo;
            _linkInfo.SetSubType(Default);
        }

        /// <summary>
        /// This overwrites the default from the constructor by writing the given subtype into the
        /// wrapped link.
        /// </summary>
        public void Resolve(Subtype subtype)
        {
            _linkInfo.SetSubType(subtype);
        }

        public static string GetRepresentationalName(Subtype subtype)
        {
            return CommunicationObjectController.MakeRepresentationalName(subtype);
        }

        public static string GetRepresentationalName(Type type)
        {
            return CommunicationObjectController.MakeRepresentationalName(type);
        }

        public int ObjectIndex
        {
            get
            {
                return _linkInfo.LinkIndex;
            }
        }

        /// <summary>
        /// This reads live from the link, so it reflects the latest Resolve call.
        /// </summary>
        public Subtype CurrentSubType
        {
            get
            {
                return _linkInfo.Subtype;
            }
        }

        public Type CurrentType
        {
            get
            {
                return _linkInfo.Type;
            }
        }

        /// <summary>
        /// Always unsigned, whatever the type; it is a valid choice for every type that has
        /// choices.
        /// </summary>
        public Subtype Default
        {
            get
            {
                return Subtype.unsigned;
            }
        }

        /// <summary>
        /// Choices depend on the signal kind: 16 bit allows three subtypes, 8 and 32 bit
        /// two.
        /// </summary>
        public Subtype[] ValidSubtypes
        {
            get
            {
                Type type = _linkInfo.Type;

                switch (type)
                {
                    case Type._16Bit:
                        return new[] { Subtype.signed, Subtype.unsigned, Subtype.EIS5 };
                    case Type._8Bit:
                    case Type._32Bit:
                        return new[] { Subtype.signed, Subtype.unsigned };
                    // Any other type offers no choices, and callers get null rather than an empty
                    // array.
                    default:
                        return null;
                }
            }
        }
    }
}
