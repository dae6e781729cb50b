/*
 * Prints the element tables of a print job, one table kind per printer class, chained through the
 * PrintDocument's PrintPage event. Each class's delegate_print passes the page to the inherited
 * TemplatePrint. Its overrides supply the section heading, the column header row and one Row per
 * matching element, returning null for elements of other templates. SwitchToNextHandler
 * unsubscribes the current printer and subscribes a new one for the next table, in the order
 * inputs, outputs, logic elements, gates, then BigateElementPrinter. Every successor receives the
 * same Document, Device, Layout and PrintFont.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using InteropDalralioDom;
using System.Drawing;
using ApplicationController;
using LSGLLogicInterfaces;
using System.Drawing.Printing;
using LogicTimeDefinitions;

namespace LSGLEditor.Print
{
    /// <summary>
    /// Table of external input elements. Each ColumnWidth key used in PrintColumns is used again
    /// for the same column in MakeNextRow, so header cells and row cells get matching widths.
    /// </summary>
    class InElementPrinter : ElementTablePrinter
    {
        public InElementPrinter(System.Drawing.Printing.PrintDocument doc, IDevice device, ILayout layout, Font font)
            : base(doc, device, layout, font)
        {
        }

        /// <summary>
        /// Attached to Document.PrintPage; while subscribed, every page event of the job is drawn
        /// through TemplatePrint.
        /// </summary>
        public override void delegate_print(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            TemplatePrint(e);
        }

        /// <summary>
        /// Section heading for the inputs table, looked up in the resources by key.
        /// </summary>
        protected override float PrintHeader(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            return PrintTextLine(e, Resource.GetString("txtInputsHeader"), pos);
        }

        protected override float PrintColumns(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            // Ten header cells. Renaming or reordering a width key here without doing the same in
            // MakeNextRow misaligns the rows against their titles.
            Row header = new Row(PrintFont);

            header.AddCell(Resource.GetString("txtInputColumnType"), ColumnWidth("inputColumnTypeWidth"));
            header.AddCell(Resource.GetString("txtInputColumnRead"), ColumnWidth("inputColumnReadWidth"));
            header.AddCell(Resource.GetString("txtInputColumnWrite"), ColumnWidth("inputColumnWriteWidth"));
            header.AddCell(Resource.GetString("txtInputColumnCom"), ColumnWidth("inputColumnComWidth"));
            header.AddCell(Resource.GetString("txtInputColumnTrans"), ColumnWidth("inputColumnTransWidth"));
            header.AddCell(Resource.GetString("txtInputColumnUpdate"), ColumnWidth("inputColumnUpdateWidth"));
            header.AddCell(Resource.GetString("txtInputColumnGAs"), ColumnWidth("inputColumnGAsWidth"));
            header.AddCell(Resource.GetString("txtInputColumnInitHotBoot"), ColumnWidth("inputColumnInitHotBootWidth"));
            header.AddCell(Resource.GetString("txtInputColumnInitColdBoot"), ColumnWidth("inputColumnInitColdBootWidth"));
            header.AddCell(Resource.GetString("txtInputColumnInitConnectedWith"), ColumnWidth("inputColumnConnectedWithWidth"));

            // The firstColumnFilled result is not needed for a header. The returned float is the
            // vertical advance that Row.Print reports; StatisticRows in Printer adds the same kind
            // of value to pos.Y.
            bool firstColumnFilled = false;
            return header.Print(e, pos, Spacing, out firstColumnFilled);
        }

        protected override Row MakeNextRow(System.Drawing.Printing.PrintPageEventArgs e, IElement element, PointF pos)
        {
            // Only elements with the external-input template produce a row; any other element
            // yields null.
            if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
            {
                Row returnRow = new Row(PrintFont);
                // The edit context supplies the flag columns and the association list that follow.
                MelriVel.CommunicationObjectController.IEditObjectContext context = MelriVel.CommunicationObjectController.EditObjectContext.Create(element);

                returnRow.AddCell(MelriVel.CommunicationObjectController.MakeRepresentationalName(element),
                                  ColumnWidth("inputColumnTypeWidth"));
                // The five flags are converted by ToNumberString in the same order as the read,
                // write, communication, transmission and update header cells.
                returnRow.AddCell(ToNumberString(context.ReadEnabled), ColumnWidth("inputColumnReadWidth"));
                returnRow.AddCell(ToNumberString(context.WriteEnabled), ColumnWidth("inputColumnWriteWidth"));
                returnRow.AddCell(ToNumberString(context.CommunicationEnabled), ColumnWidth("inputColumnComWidth"));
                returnRow.AddCell(ToNumberString(context.TransmissionEnabled), ColumnWidth("inputColumnTransWidth"));
                returnRow.AddCell(ToNumberString(context.UpdateEnabled), ColumnWidth("inputColumnUpdateWidth"));
                returnRow.AddCell(ListOfAssociations(context), ColumnWidth("inputColumnGAsWidth"));
                // Hot and cold boot initial values are printed as the raw Value strings of the
                // element's parameters.
                returnRow.AddCell(element.GetParameter(ParameterDefinitions.HotBootInitialValueParameterName).Value,
                                  ColumnWidth("inputColumnInitHotBootWidth"));
                returnRow.AddCell(element.GetParameter(ParameterDefinitions.ColdBootInitialValueParameterName).Value,
                                  ColumnWidth("inputColumnInitColdBootWidth"));

                // GetListOfOutputs also writes into this ref string. Here that text is dropped,
                // unlike in LogicElementPrinter, where it fills a negated column.
                string listOfOutputs = "";
                returnRow.AddCell(GetListOfOutputs(element, ref listOfOutputs), ColumnWidth("inputColumnConnectedWithWidth"));

                return returnRow;
            }
            return null;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method, so this detaches this instance's handler. The OutElementPrinter then receives
        /// the following PrintPage events.
        /// </summary>
        protected override bool SwitchToNextHandler()
        {
            Document.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(delegate_print);
            OutElementPrinter print = new OutElementPrinter(Document, Device, Layout, PrintFont);
            Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print.delegate_print);

            return true;
        }
    }


    /// <summary>
    /// Table of external output elements. It reuses the input table's resource and width keys for
    /// the shared columns, and replaces the two boot-value columns with one send column.
    /// </summary>
    class OutElementPrinter : ElementTablePrinter
    {
        public OutElementPrinter(System.Drawing.Printing.PrintDocument doc, IDevice device, ILayout layout, Font font)
            : base(doc, device, layout, font)
        {
        }

        public override void delegate_print(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            TemplatePrint(e);
        }

        protected override float PrintHeader(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            return PrintTextLine(e, Resource.GetString("txtOutputsHeader"), pos);
        }

        protected override float PrintColumns(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            // Nine header cells: the same first seven as the input table, then send type and
            // connected-with.
            Row header = new Row(PrintFont);

            header.AddCell(Resource.GetString("txtInputColumnType"), ColumnWidth("inputColumnTypeWidth"));
            header.AddCell(Resource.GetString("txtInputColumnRead"), ColumnWidth("inputColumnReadWidth"));
            header.AddCell(Resource.GetString("txtInputColumnWrite"), ColumnWidth("inputColumnWriteWidth"));
            header.AddCell(Resource.GetString("txtInputColumnCom"), ColumnWidth("inputColumnComWidth"));
            header.AddCell(Resource.GetString("txtInputColumnTrans"), ColumnWidth("inputColumnTransWidth"));
            header.AddCell(Resource.GetString("txtInputColumnUpdate"), ColumnWidth("inputColumnUpdateWidth"));
            header.AddCell(Resource.GetString("txtInputColumnGAs"), ColumnWidth("inputColumnGAsWidth"));
            header.AddCell(Resource.GetString("txtOutputColumnSend"), ColumnWidth("outputColumnSendWidth"));
            header.AddCell(Resource.GetString("txtInputColumnInitConnectedWith"), ColumnWidth("inputColumnConnectedWithWidth"));

            bool firstColumnFilled = false;
            return header.Print(e, pos, Spacing, out firstColumnFilled);
        }

        protected override Row MakeNextRow(System.Drawing.Printing.PrintPageEventArgs e, IElement element, PointF pos)
        {
            // Matches only the external-output template; other elements yield null.
            if (element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
            {
                Row returnRow = new Row(PrintFont);
                MelriVel.CommunicationObjectController.IEditObjectContext context = MelriVel.CommunicationObjectController.EditObjectContext.Create(element);

                returnRow.AddCell(MelriVel.CommunicationObjectController.MakeRepresentationalName(element),
                                  ColumnWidth("inputColumnTypeWidth"));
                returnRow.AddCell(ToNumberString(context.ReadEnabled), ColumnWidth("inputColumnReadWidth"));
                returnRow.AddCell(ToNumberString(context.WriteEnabled), ColumnWidth("inputColumnWriteWidth"));
                returnRow.AddCell(ToNumberString(context.CommunicationEnabled), ColumnWidth("inputColumnComWidth"));
                returnRow.AddCell(ToNumberString(context.TransmissionEnabled), ColumnWidth("inputColumnTransWidth"));
                returnRow.AddCell(ToNumberString(context.UpdateEnabled), ColumnWidth("inputColumnUpdateWidth"));
                returnRow.AddCell(ListOfAssociations(context), ColumnWidth("inputColumnGAsWidth"));

                // The send column comes from OutputParameterController.SendType rather than from
                // the edit context.
                OutputParameterController opctr = new OutputParameterController(element);
                returnRow.AddCell(opctr.SendType, ColumnWidth("outputColumnSendWidth"));

                // GetListOfInputs also fills this ref string, which this table does not print.
                string listOfInputs = "";
                returnRow.AddCell(GetListOfInputs(element, ref listOfInputs), ColumnWidth("inputColumnConnectedWithWidth"));

                return returnRow;
            }
            return null;
        }

        protected override bool SwitchToNextHandler()
        {
            // Hands the following pages to LogicElementPrinter, using the same detach-then-attach
            // order as the other printers.
            Document.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(delegate_print);
            LogicElementPrinter print = new LogicElementPrinter(Document, Device, Layout, PrintFont);
            Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print.delegate_print);

            return true;
        }
    }

    /// <summary>
    /// Table of gatter-type logic elements, listing each element's inputs and outputs with a
    /// negated column after each list.
    /// </summary>
    class LogicElementPrinter : ElementTablePrinter
    {
        public LogicElementPrinter(System.Drawing.Printing.PrintDocument doc, IDevice device, ILayout layout, Font font)
            : base(doc, device, layout, font)
        {
        }

        public override void delegate_print(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            TemplatePrint(e);
        }

        protected override float PrintHeader(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            return PrintTextLine(e, Resource.GetString("txtLogicElementsHeader"), pos);
        }

        protected override float PrintColumns(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            // The negated title and width key appear twice, once after inputs and once after
            // outputs. MakeNextRow adds its six cells in the same order.
            Row header = new Row(PrintFont);

            header.AddCell(Resource.GetString("txtLogicColumnName"), ColumnWidth("logicColumnNameWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnType"), ColumnWidth("logicColumnTypeWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnInput"), ColumnWidth("logicColumnInputWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnNegated"), ColumnWidth("logicColumnNegatedWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnOutput"), ColumnWidth("logicColumnOutputWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnNegated"), ColumnWidth("logicColumnNegatedWidth"));

            bool firstColumnFilled = false;
            return header.Print(e, pos, Spacing, out firstColumnFilled);
        }

        protected override Row MakeNextRow(System.Drawing.Printing.PrintPageEventArgs e, IElement element, PointF pos)
        {
            // Selection uses the element type derived from the template id, so every template that
            // maps to ElementTypeGatter is listed.
            if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeGatter)
            {
                Row returnRow = new Row(PrintFont);

                // GetType(element) is a one-argument method taking the element, not
                // object.GetType().
                returnRow.AddCell(MelriVel.Naming.MakeNameWithNumber(element),
                                  ColumnWidth("logicColumnNameWidth"));
                returnRow.AddCell(GetType(element), ColumnWidth("logicColumnTypeWidth"));

                // GetListOfInputs leaves text in listString, and that text is printed in the
                // negated column next to the inputs. The string is reset before GetListOfOutputs
                // so that call also starts from an empty string.
                string listString = "";
                returnRow.AddCell(GetListOfInputs(element, ref listString), ColumnWidth("logicColumnInputWidth"));
                returnRow.AddCell(listString, ColumnWidth("logicColumnNegatedWidth"));
                listString = "";
                returnRow.AddCell(GetListOfOutputs(element, ref listString), ColumnWidth("logicColumnOutputWidth"));
                returnRow.AddCell(listString, ColumnWidth("logicColumnNegatedWidth"));

                return returnRow;
            }
            return null;
        }

        protected override bool SwitchToNextHandler()
        {
            // Hands the following pages to GateElementPrinter.
            Document.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(delegate_print);
            GateElementPrinter print = new GateElementPrinter(Document, Device, Layout, PrintFont);
            Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print.delegate_print);

            return true;
        }
    }

    /// <summary>
    /// Table of gate elements. The class also holds the static link helpers used to trace a gate
    /// back to an external input.
    /// </summary>
    class GateElementPrinter : ElementTablePrinter
    {
        public GateElementPrinter(System.Drawing.Printing.PrintDocument doc, IDevice device, ILayout layout, Font font)
            : base(doc, device, layout, font)
        {
        }

        public override void delegate_print(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            TemplatePrint(e);
        }

        protected override float PrintHeader(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            return PrintTextLine(e, Resource.GetString("txtGateElementsHeader"), pos);
        }

        protected override float PrintColumns(System.Drawing.Printing.PrintPageEventArgs e, PointF pos)
        {
            Row header = new Row(PrintFont);

            // Eight header cells. MakeNextRow adds exactly eight in the same order, which is why
            // each unlinked branch still adds "-" placeholders.
            header.AddCell(Resource.GetString("txtLogicColumnName"), ColumnWidth("logicColumnNameWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnType"), ColumnWidth("logicColumnTypeWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnInput"), ColumnWidth("logicColumnInputWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnOutput"), ColumnWidth("logicColumnOutputWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnNegated"), ColumnWidth("logicColumnNegatedWidth"));
            header.AddCell(Resource.GetString("txtGateColumnControlinput"), ColumnWidth("gateColumnControlinputWidth"));
            header.AddCell(Resource.GetString("txtLogicColumnNegated"), ColumnWidth("logicColumnNegatedWidth"));
            header.AddCell(Resource.GetString("txtGateColumnFilter"), ColumnWidth("gateColumnFilterWidth"));

            bool firstColumnFilled = false;
            return header.Print(e, pos, Spacing, out firstColumnFilled);
        }

        protected override Row MakeNextRow(System.Drawing.Printing.PrintPageEventArgs e, IElement element, PointF pos)
        {
            // Only elements whose template maps to ElementTypeGate are printed here.
            if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeGate)
            {
                Row returnRow = new Row(PrintFont);

                returnRow.AddCell(MakeNameForLinkList(element),
                                  ColumnWidth("logicColumnNameWidth"));

                // Input+Type
                IElementPoint inPoint = element.GetInPoint(TemplateDefinitions.GatterInPointName);
                // A linked input adds two cells: the object type of an external input found
                // upstream, and the name of the element feeding the first link.
                if (inPoint.IsLinked())
                {
                    // A fresh Queue per row keeps the visited set of one search from affecting the
                    // next row.
                    IElement inputElement = SearchForAnyInputElementLinkedTo(new Queue(), element);
                    if (null != inputElement)
                    {
                        MelriVel.CommunicationObjectController.IEditObjectContext context = MelriVel.CommunicationObjectController.EditObjectContext.Create(inputElement);
                        returnRow.AddCell(context.ObjectType, ColumnWidth("logicColumnTypeWidth"));
                    }
                    else
                    {
                        returnRow.AddCell("-", ColumnWidth("logicColumnTypeWidth"));
                    }
                    // Only the first link's source is named, even when the input has several
                    // links.
                    IElement inElement = GetFirstOne(inPoint.Links).GetOutElement();
                    returnRow.AddCell(MakeNameForLinkList(inElement), ColumnWidth("logicColumnInputWidth"));
                }
                else
                {
                    // Two placeholders keep the row aligned with the type and input header
                    // columns.
                    returnRow.AddCell("-", ColumnWidth("logicColumnTypeWidth"));
                    returnRow.AddCell("-", ColumnWidth("logicColumnInputWidth"));
                }

                // Output+Negated
                string listString = "";
                // The text GetListOfOutputs leaves in listString is printed as the negated column
                // for the outputs.
                returnRow.AddCell(GetListOfOutputs(element, ref listString), ColumnWidth("logicColumnOutputWidth"));
                returnRow.AddCell(listString, ColumnWidth("logicColumnNegatedWidth"));

                // Controlinput+Negated
                IElementPoint controlInPoint = element.GetInPoint(TemplateDefinitions.GateControlInPointName);
                // Only the first link's source is named. The negated cell after it is added in
                // both branches, from controlInPoint.Inverted.
                if (controlInPoint.IsLinked())
                {
                    IElement controlInElement = GetFirstOne(controlInPoint.Links).GetOutElement();
                    returnRow.AddCell(MakeNameForLinkList(controlInElement), ColumnWidth("gateColumnControlinputWidth"));
                }
                else
                {
                    returnRow.AddCell("-", ColumnWidth("gateColumnControlinputWidth"));
                }
                returnRow.AddCell(ToString(controlInPoint.Inverted), ColumnWidth("logicColumnNegatedWidth"));

                // Filter
                string parameterValue = element.GetParameter(ParameterDefinitions.GateParameterNameFilterType()).Value;
                // The filter type is stored as an integer string. XmlConvert.ToInt32 throws
                // FormatException or OverflowException for a non-integer or out-of-range value,
                // and the enum cast does not check that the number is a defined FilterTypes
                // member.
                ParameterDefinitions.FilterTypes filterType = (ParameterDefinitions.FilterTypes)XmlConvert.ToInt32(parameterValue);
                string localizedFilterType = ParameterDefinitions.GetLocalizedNameOfFilterType(filterType);
                returnRow.AddCell(localizedFilterType, ColumnWidth("gateColumnFilterWidth"));

                return returnRow;
            }
            return null;
        }

        protected override bool SwitchToNextHandler()
        {
            // Hands the following pages to BigateElementPrinter.
            Document.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(delegate_print);
            BigateElementPrinter print = new BigateElementPrinter(Document, Device, Layout, PrintFont);
            Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print.delegate_print);

            return true;
        }

        /// <summary>
        /// Returns the first item of any ICollection as an ILink, or null when the collection is
        /// empty. Reset places the enumerator before the first item, and the cast throws
        /// InvalidCastException if that item is not an ILink.
        /// </summary>
        public static ILink GetFirstOne(System.Collections.ICollection links)
        {
            System.Collections.IEnumerator enumerator = links.GetEnumerator();
            enumerator.Reset();
            if (enumerator.MoveNext())
            {
                return (ILink)enumerator.Current;
            }
            return null;
        }

        /// <summary>
        /// Walks upstream along links until it meets an external-input element and returns it;
        /// otherwise it returns null. The queue records every element visited, and reaching one a
        /// second time ends that path with null, so cycles in the link graph terminate.
        /// </summary>
        public static IElement SearchForAnyInputElementLinkedTo(Queue alreadyTouchedElements, IElement element)
        {
            if (null == element)
            {
                return null;
            }
            if (alreadyTouchedElements.Contains(element))
            {
                return null;
            }
            else
            {
                alreadyTouchedElements.Enqueue(element);
            }
            // An external input is the target, including when the starting element is one.
            if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
            {
                return element;
            }
            // Gates and bidirectional gates are passed through via their gate in point only,
            // following its first link.
            if ((element.TemplateId == TemplateDefinitions.s_templateIdGate)
                || (element.TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate))
            {
                IInPoint gateInPoint = element.GetInPoint(TemplateDefinitions.GateInPointName);
                if (gateInPoint.IsLinked())
                {
                    return SearchForAnyInputElementLinkedTo(alreadyTouchedElements, GetFirstOne(gateInPoint.Links).GetOutElement());
                }
            }
            else
            {
                // For any other element the inner loop returns on its first link. Only the first
                // link of the first in point that has links is followed, and in points without
                // links are skipped.
                foreach (IInPoint inPoint in element.GetInPoints())
                {
                    foreach (ILink link in inPoint.Links)
                    {
                        // A direct external-input source is returned without another recursion
                        // step.
                        if (link.GetOutElement().TemplateId == TemplateDefinitions.s_templateIdExternalIn)
                        {
                            return link.GetOutElement();
                        }
                        return SearchForAnyInputElementLinkedTo(alreadyTouchedElements, link.GetOutElement());
                    }
                }
            }
            // Reached when a gate's in point is unlinked or no in point of the element has any
            // link.
            return null;
        }
    }
}
