/*
 * Renders the six parameter blocks of a download image as text, either as raw hex rows or as one
 * readable line per element, and can write that text to a file. Each public Dump overload walks
 * the same sections in a fixed order: external in/outs, logical elements, logical element inputs,
 * gates, timers and value comparators. Every section loops over the element capacity from
 * DownloadDefinitions, not over how many elements are in use. Each element is cut out of its block
 * with the matching parameter class's ExtractFromImage. The informational path also passes each
 * element to that class's Dump.
 */
using System;
using System.Text;
using System.IO;
using DRAVEVIO.LogicTimeCore;
using DownloadComponent.Parameter;

namespace DownloadComponent.Diagnostics
{
/// <summary>
/// Every member is static, so callers use the class directly and never need an instance.
/// </summary>
public class ImageDump
    {
        /// <summary>
        /// SimpleHex prints the bytes of each element. InformationalText hands each element to its
        /// parameter class's Dump, which turns it into text.
        /// </summary>
        public enum DumpTypes
        {
            SimpleHex,
            InformationalText
        };

        public ImageDump()
        {
        }

        /// <summary>
        /// Appends all six sections into one StringBuilder and returns the result. Sections follow
        /// the fixed order of the calls below, so two dumps of different images line up section by
        /// section.
        /// </summary>
        public static String Dump(DownloadImage image, DumpTypes type)
        {
            StringBuilder builder = new StringBuilder();

            // There is no default branch, so a DumpTypes value cast from an undefined number
            // returns an empty string.
            switch (type)
            {
                case DumpTypes.SimpleHex:

                    DumpExternalInOutsHex(image.ExternalInOutImage, builder);
                    DumpLogicalElementsHex(image.LogicalElementImage, builder);
                    DumpLogicalElementInputsHex(image.LogicalElementInputImage, builder);
                    DumpGatesHex(image.GateImage, builder);
                    DumpTimersHex(image.TimerImage, builder);
                    DumpValueComparatorsHex(image.ValueComparatorImage, builder);

                    break;

                case DumpTypes.InformationalText:

                    DumpExternalInOuts(image.ExternalInOutImage, builder);
                    DumpLogicalElements(image.LogicalElementImage, builder);
                    DumpLogicalElementInputs(image.LogicalElementInputImage, builder);
                    DumpGates(image.GateImage, builder);
                    DumpTimers(image.TimerImage, builder);
                    DumpValueComparators(image.ValueComparatorImage, builder);
                  
                    break;

            }
            return builder.ToString();
        }

        /// <summary>
        /// Builds the same layout as the DownloadImage overload, but from a comparison holder that
        /// exposes the same six byte arrays. Text from either source can therefore be set side by
        /// side.
        /// </summary>
        public static String Dump(ImageComparer.CompareImageHolder image, DumpTypes type)
        {
            StringBuilder builder = new StringBuilder();

            switch (type)
            {
                case DumpTypes.SimpleHex:

                    DumpExternalInOutsHex(image.ExternalInOutImage, builder);
                    DumpLogicalElementsHex(image.LogicalElementImage, builder);
                    DumpLogicalElementInputsHex(image.LogicalElementInputImage, builder);
                    DumpGatesHex(image.GateImage, builder);
                    DumpTimersHex(image.TimerImage, builder);
                    DumpValueComparatorsHex(image.ValueComparatorImage, builder);

                    break;

                case DumpTypes.InformationalText:

                    DumpExternalInOuts(image.ExternalInOutImage, builder);
                    DumpLogicalElements(image.LogicalElementImage, builder);
                    DumpLogicalElementInputs(image.LogicalElementInputImage, builder);
                    DumpGates(image.GateImage, builder);
                    DumpTimers(image.TimerImage, builder);
                    DumpValueComparators(image.ValueComparatorImage, builder);

                    break;

            }
            return builder.ToString();
        }

        /// <summary>
        /// The complete text is built in memory before the file is opened, so an exception while
        /// dumping leaves any existing file untouched. Passing false to StreamWriter overwrites the
        /// file instead of appending, and the using block closes and flushes the writer even if
        /// Write throws.
        /// </summary>
        public static void DumpToFile(String filename, DownloadImage image, DumpTypes type)
        {
            String dump = Dump(image, type);

            using (StreamWriter writer = new StreamWriter(filename, false))
            {
                writer.Write(dump);
            }
        }

        /// <summary>
        /// Same as the overload above, for a comparison holder.
        /// </summary>
        public static void DumpToFile(String filename, ImageComparer.CompareImageHolder image, DumpTypes type)
        {
            String dump = Dump(image, type);

            using (StreamWriter writer = new StreamWriter(filename, false))
            {
                writer.Write(dump);
            }
        }

#region dump to informational text

        /// <summary>
        /// Writes a header and then one line per slot, for example "External In/Out 3:
        /// &lt;text&gt;". The text comes from ExternalInOutParameter.Dump. There are always
        /// MaxCommunicationObjects (254) lines, whether or not a slot is used.
        /// </summary>
        private static void DumpExternalInOuts(byte[] image, StringBuilder builder)
        {
            builder.Append("External In/Out:\r\n");

            // The int index is compared with a uint bound, so both are widened to long and the
            // comparison cannot wrap.
            for (int i = 0; i < DownloadDefinitions.MaxCommunicationObjects; ++i)
            {
                byte[] externalInOut = ExternalInOutParameter.ExtractFromImage(image, i);
                builder.Append(String.Format("External In/Out {0}: {1}\r\n", i.ToString(), ExternalInOutParameter.Dump(externalInOut)));
            }
        }

        /// <summary>
        /// Writes one line per logical element slot, 50 in all.
        /// </summary>
        private static void DumpLogicalElements(byte[] image, StringBuilder builder)
        {
            builder.Append("Logical element:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxLogicalElements; ++i)
            {
                byte[] logicalElement = LogicalElementParameter.ExtractFromImage(image, i);
                builder.Append(String.Format("LogicalElement {0}: {1}\r\n", i.ToString(), LogicalElementParameter.Dump(logicalElement)));
            }
        }

        /// <summary>
        /// Writes one line per logical element input slot, 400 in all, which makes this the largest
        /// informational section.
        /// </summary>
        private static void DumpLogicalElementInputs(byte[] image, StringBuilder builder)
        {
            builder.Append("Logical element input:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxLogicalElementInputs; ++i)
            {
                byte[] logicalElementInput = LogicalElementInputParameter.ExtractFromImage(image, i);
                builder.Append(String.Format("LogicalElementInput {0}: {1}\r\n", i.ToString(), LogicalElementInputParameter.Dump(logicalElementInput)));
            }
        }

        /// <summary>
        /// Writes one line per timer slot, 30 in all.
        /// </summary>
        private static void DumpTimers(byte[] image, StringBuilder builder)
        {
            builder.Append("Timer:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxTimers; ++i)
            {
                byte[] timer = TimerParameter.ExtractFromImage(image, i);
                builder.Append(String.Format("Timer {0}: {1}\r\n", i.ToString(), TimerParameter.Dump(timer)));
            }
        }

        /// <summary>
        /// Writes one line per gate slot, 50 in all.
        /// </summary>
        private static void DumpGates(byte[] image, StringBuilder builder)
        {
            builder.Append("Gate:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxGates; ++i)
            {
                byte[] gate = GateParameter.ExtractFromImage(image, i);
                builder.Append(String.Format("Gate {0}: {1}\r\n", i.ToString(), GateParameter.Dump(gate)));
            }
        }

        /// <summary>
        /// Writes one line per value comparator slot, 10 in all.
        /// </summary>
        private static void DumpValueComparators(byte[] image, StringBuilder builder)
        {
            builder.Append("ValueComparator:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxValueComparators; ++i)
            {
                byte[] comparator = ValueComparatorParameter.ExtractFromImage(image, i);
                builder.Append(String.Format("ValueComparator {0}: {1}\r\n", i.ToString(), ValueComparatorParameter.Dump(comparator)));
            }
        }
#endregion

#region dump to Hex text

        /// <summary>
        /// Writes each element as one CRLF-ended row. Every byte is shown as "0x", two lowercase
        /// hex digits and a space, so 10 becomes "0x0a " and 255 becomes "0xff ".
        /// </summary>
        private static void DumpExternalInOutsHex(byte[] image, StringBuilder builder)
        {
            builder.Append("External In/Out:\r\n" + DownloadDefinitions.BaseAddressObject.ToString());

            for (int i = 0; i < DownloadDefinitions.MaxCommunicationObjects; ++i)
            {
                byte[] inOut = ExternalInOutParameter.ExtractFromImage(image, i);
                // Reads exactly ImageSize bytes from the extracted array. If ExtractFromImage
                // returns a shorter array, this throws IndexOutOfRangeException.
                for (int j = 0; j < ExternalInOutParameter.ImageSize; ++j)
                {
                    builder.AppendFormat("0x{0} ", inOut[j].ToString("x2"));
                }
                builder.Append("\r\n");
            }
        }

        /// <summary>
        /// Writes one hex row per logical element slot, each LogicalElementParameter.ImageSize
        /// bytes long.
        /// </summary>
        private static void DumpLogicalElementsHex(byte[] image, StringBuilder builder)
        {
            builder.Append("Logical element:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxLogicalElements; ++i)
            {
                byte[] logicalElement = LogicalElementParameter.ExtractFromImage(image, i);
                for (int j = 0; j < LogicalElementParameter.ImageSize; ++j)
                {
                    builder.AppendFormat("0x{0} ", logicalElement[j].ToString("x2"));
                }
                builder.Append("\r\n");
            }
        }

        /// <summary>
        /// Writes 400 hex rows, one per logical element input slot.
        /// </summary>
        private static void DumpLogicalElementInputsHex(byte[] image, StringBuilder builder)
        {
            builder.Append("Logical element input:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxLogicalElementInputs; ++i)
            {
                byte[] logicalElementInput = LogicalElementInputParameter.ExtractFromImage(image, i);
                for (int j = 0; j < LogicalElementInputParameter.ImageSize; ++j)
                {
                    builder.AppendFormat("0x{0} ", logicalElementInput[j].ToString("x2"));
                }
                builder.Append("\r\n");
            }
        }

        /// <summary>
        /// Writes one hex row per timer slot, 30 in all.
        /// </summary>
        private static void DumpTimersHex(byte[] image, StringBuilder builder)
        {
            builder.Append("Timer:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxTimers; ++i)
            {
                byte[] timer = TimerParameter.ExtractFromImage(image, i);
                for (int j = 0; j < TimerParameter.ImageSize; ++j)
                {
                    builder.AppendFormat("0x{0} ", timer[j].ToString("x2"));
                }

                builder.Append("\r\n");
            }
        }

        /// <summary>
        /// Writes one hex row per gate slot, 50 in all.
        /// </summary>
        private static void DumpGatesHex(byte[] image, StringBuilder builder)
        {
            builder.Append("Gate:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxGates; ++i)
            {
                byte[] gate = GateParameter.ExtractFromImage(image, i);
                for (int j = 0; j < GateParameter.ImageSize; ++j)
                {
                    builder.AppendFormat("0x{0} ", gate[j].ToString("x2"));
                }
                builder.Append("\r\n");
            }
        }

        /// <summary>
        /// Writes one hex row per value comparator slot, 10 in all.
        /// </summary>
        private static void DumpValueComparatorsHex(byte[] image, StringBuilder builder)
        {
            builder.Append("ValueComparator:\r\n");

            for (int i = 0; i < DownloadDefinitions.MaxValueComparators; ++i)
            {
                byte[] comparator = ValueComparatorParameter.ExtractFromImage(image, i);
                for (int j = 0; j < ValueComparatorParameter.ImageSize; ++j)
                {
                    builder.AppendFormat("0x{0} ", comparator[j].ToString("x2"));
                }

                builder.Append("\r\n");
            }
        }
#endregion
    }
}
