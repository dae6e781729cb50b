/*
 * Prints the project summary page that opens the print job, then hands pagination to the
 * element-table printers. Printer subscribes its own delegate_print in the constructor, and Print
 * starts the PrintDocument. The first PrintPage event draws header, footer and a two-column list
 * of project details and counts. The handler then detaches itself, attaches an InElementPrinter
 * and sets HasMorePages, so the next page starts the chain of tables. The counts come from walks
 * over areas, the group hierarchy and the project-part tree, and each walk resets its ref totals
 * before counting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using InteropDalralioDom;
using LSGLLogicInterfaces;
using System.Drawing.Printing;
using System.Xml;
using LogicTimeDefinitions;
using ApplicationController;
using MelriVel;

namespace LSGLEditor.Print
{
    class Printer : AllPrinter
    {
        /// <summary>
        /// Collects label/value rows in insertion order and draws them top to bottom with fixed
        /// column widths.
        /// </summary>
        class StatisticRows
        {
            Font _printFont;
            Queue _rows = new Queue();
            int _columnWidthLabel;
            int _columnWidthValue;

            public StatisticRows(Font printFont, int columnWidthLabel, int columnWidthValue)
            {
                _printFont = printFont;
                _columnWidthLabel = columnWidthLabel;
                _columnWidthValue = columnWidthValue;
            }

            public void Add(string label, string theValue)
            {
                Row newRow = new Row(_printFont);
                newRow.AddCell(label, _columnWidthLabel);
                newRow.AddCell(theValue, _columnWidthValue);
                _rows.Enqueue(newRow);
            }

            /// <summary>
            /// A row with no cells, used to separate groups of entries.
            /// </summary>
            public void AddEmpty()
            {
                Row newRow = new Row(_printFont);
                _rows.Enqueue(newRow);
            }

            /// <summary>
            /// pos is a copy of the caller's point. Each row's returned advance is added to pos.Y
            /// with zero spacing, and the final Y is returned.
            /// </summary>
            public float Print(PrintPageEventArgs e, PointF pos)
            {
                bool firstColumnFilled;
                foreach(Row row in _rows)
                {
                    firstColumnFilled = false;
                    pos.Y += row.Print(e, pos, 0, out firstColumnFilled);
                }
                return pos.Y;
            }
        }
        public Printer(PrintDocument doc, IDevice device, ILayout layout, Font font)
            : base(doc, device, layout, font)
        {
            // Resets the static page counter held by AllPrinter, so page numbering restarts for
            // this job.
            AllPrinter.ClearPageCounter();
            // A null or empty device description falls back to the default document-name resource.
            if ((null != Device.Description) && (0 < Device.Description.Length))
            {
                Document.DocumentName = Device.Description;
            }
            else
            {
                Document.DocumentName = Resource.GetString("txtDefaultDocName");
            }
            // Only this handler is attached at first, so the first page of the job is the summary
            // page.
            Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(delegate_print);
        }

        public override void Print()
        {
            // Document.Print keeps raising PrintPage for as long as the current handler sets
            // HasMorePages to true.
            Document.Print();
        }

        public void delegate_print(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // Incremented once per page event, before anything is drawn.
                AllPrinter.IncrementPageCounter();
                // Position für die Gesamte Seite vorbereiten
                PointF topPos = e.MarginBounds.Location;
                // The header's returned value moves the start of the content down; the footer's
                // result is not used for positioning.
                topPos.Y += PrintPageHeader(e);
                PrintPageFooter(e);

                // The label and value columns are each 200 units wide.
                StatisticRows rows = new StatisticRows(PrintFont, 200, 200);
                IProject project = Device.Project;
                rows.Add(Resource.GetString("txtProjectName"), NullSave(project.Name));
                rows.AddEmpty();
                rows.Add(Resource.GetString("txtProjectNumber"), NullSave(project.Number));
                rows.Add(Resource.GetString("txtContractNumber"), NullSave(project.ContractNumber));
                rows.Add(Resource.GetString("txtBeginDate"), MakeDate(project.BeginDate));
                rows.Add(Resource.GetString("txtEndDate"), MakeDate(project.EndDate));
                rows.Add(Resource.GetString("txtConversionDate"), MakeDate(project.ConversionDate));
                rows.Add(Resource.GetString("txtImportDate"), MakeDate(project.ImportDate));
                rows.AddEmpty();
                rows.Add(Resource.GetString("txtStatistics"), "");
                rows.Add(Resource.GetString("txtDevices"), project.Devices.Count.ToString());

                // The Collect methods reset their ref totals themselves; these zero
                // initialisations only satisfy definite assignment for ref arguments.
                long numberOfAreas = 0;
                long numberOfLines = 0;
                CollectNumbersForAreas(project, ref numberOfAreas, ref numberOfLines);
                rows.Add(Resource.GetString("txtAreas"), numberOfAreas.ToString());
                rows.Add(Resource.GetString("txtLines"), numberOfLines.ToString());

                long numberOfMains = 0;
                long numberOfMiddles = 0;
                long numberOfSubs = 0;
                CollectNumbersForGroups(project, ref numberOfMains, ref numberOfMiddles, ref numberOfSubs);
                rows.Add(Resource.GetString("txtMaingroups"), numberOfMains.ToString());
                rows.Add(Resource.GetString("txtMiddlegroups"), numberOfMiddles.ToString());
                rows.Add(Resource.GetString("txtGroups"), numberOfSubs.ToString());

                long numberOfBuildings = 0;
                long numberOfBuildingParts = 0;
                long numberOfRooms = 0;
                long numberOfFunctions = 0;
                long numberOfSubfunctions = 0;
                CollectNumbersForProjectParts(project, ref  numberOfBuildings, ref  numberOfBuildingParts,
                                              ref  numberOfRooms, ref  numberOfFunctions, ref numberOfSubfunctions);
                rows.Add(Resource.GetString("txtBuildings"), numberOfBuildings.ToString());
                rows.Add(Resource.GetString("txtBuildingParts"), numberOfBuildingParts.ToString());
                rows.Add(Resource.GetString("txtRooms"), numberOfRooms.ToString());
                rows.Add(Resource.GetString("txtFunctions"), numberOfFunctions.ToString());
                rows.Add(Resource.GetString("txtSubfunctions"), numberOfSubfunctions.ToString());

                rows.Print(e, topPos);

                // Swaps handlers inside the event. Later pages go to InElementPrinter, and
                // HasMorePages = true makes PrintDocument raise another page for it.
                Document.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(delegate_print);
                InElementPrinter print = new InElementPrinter(Document, Device, Layout, PrintFont);
                Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print.delegate_print);

                e.HasMorePages = true;
            }
            catch (System.Exception exc)
            {
                // The exception is logged and rethrown with throw; which keeps its original stack
                // trace.
                LSGLLogicInterfaces.LogicRegistry.Logger.LogException(exc);
                throw;
            }
        }

        /// <summary>
        /// Null becomes "-"; an empty string is returned unchanged.
        /// </summary>
        protected static string NullSave(string text)
        {
            if (null == text)
            {
                return "-";
            }
            return text;
        }

        /// <summary>
        /// An unset DateTime (zero ticks) converts to OLE date 0, as does the OLE base date itself,
        /// and both print as "-". Other dates use the current culture's short date format.
        /// </summary>
        protected static string MakeDate(DateTime time)
        {
            if (0 == time.ToOADate())
            {
                return "-";
            }
            else
            {
                return time.ToShortDateString();
            }
        }

        /// <summary>
        /// Counts areas and their lines, skipping any area whose address parses to 0, while null or
        /// DBNull addresses are counted. For example, areas with addresses 0, 1 and 2 holding 3, 4
        /// and 5 lines give 2 areas and 9 lines. A non-numeric or out-of-range address makes
        /// XmlConvert.ToInt16 throw.
        /// </summary>
        protected void CollectNumbersForAreas(IProject project, ref long numberOfAreas, ref long numberOfLines)
        {
            numberOfAreas = 0;
            numberOfLines = 0;

            foreach (IArea area in project.Areas)
            {
                if ((null == area.Address)
                    || (area.Address is System.DBNull)
                    || (System.Xml.XmlConvert.ToInt16(area.Address.ToString()) != (System.Int16)0))
                {
                    numberOfAreas++;
                    numberOfLines += area.Lines.Count;
                }
            }
        }

        /// <summary>
        /// Counts main groups, every middle group under them and the group addresses of each middle
        /// group. For example, two mains with one middle each, holding 3 and 4 addresses, give 2
        /// mains, 2 middles and 7 groups.
        /// </summary>
        protected void CollectNumbersForGroups(IProject project,
                                               ref long numberOfMains, ref long numberOfMiddles, ref long numberOfSubs)
        {
            numberOfMains = 0;
            numberOfMiddles = 0;
            numberOfSubs = 0;

            foreach (IMainGroup main in project.MainGroups)
            {
                numberOfMains++;
                foreach (IMiddleGroup middle in main.MiddleGroups)
                {
                    numberOfMiddles++;
                    numberOfSubs += middle.GroupAddresses.Count;
                }
            }
        }

        /// <summary>
        /// Top-level parts count as buildings or functions by PartType, and every top-level part of
        /// any type is then walked for nested parts. PartType strings are matched case-sensitively.
        /// </summary>
        protected void CollectNumbersForProjectParts(IProject project,
                                                     ref long  numberOfBuildings, ref long  numberOfBuildingParts,
                                                     ref long  numberOfRooms,
                                                     ref long  numberOfFunctions, ref long numberOfSubfunctions)
        {
            numberOfBuildings = 0;
            numberOfBuildingParts = 0;
            numberOfRooms = 0;
            numberOfFunctions = 0;
            numberOfSubfunctions = 0;

            foreach (IProjectPart part in project.ProjectParts)
            {
                switch (part.PartType)
                {
                    case "Building":
                        numberOfBuildings++;
                        break;
                    case "Function":
                        numberOfFunctions++;
                        break;
                    default:
                        break;
                }
                RecursiveCollectNumbersForSubProjectParts(part,
                                                          ref numberOfBuildingParts, ref numberOfRooms, ref numberOfSubfunctions);
            }
        }

        /// <summary>
        /// Nested Building parts count as building parts and nested Function parts as subfunctions,
        /// and both are descended into. Room and Cabinet count as rooms without descending, and
        /// other types are neither counted nor searched. For example, a top Building holding a
        /// Building with a Room and a Cabinet gives 1 building, 1 building part and 2 rooms.
        /// </summary>
        protected void RecursiveCollectNumbersForSubProjectParts(IProjectPart parentPart,
                                                                 ref long numberOfBuildingParts, ref long numberOfRooms,
                                                                 ref long  numberOfSubfunctions)
        {
            foreach (IProjectPart part in parentPart.ProjectParts)
            {
                switch (part.PartType)
                {
                    case "Building":
                        numberOfBuildingParts++;
                        RecursiveCollectNumbersForSubProjectParts(part,
                                                                  ref numberOfBuildingParts, ref numberOfRooms, ref numberOfSubfunctions);
                        break;
                    case "Room":
                    case "Cabinet":
                        numberOfRooms++;
                        break;
                    case "Function":
                        numberOfSubfunctions++;
                        RecursiveCollectNumbersForSubProjectParts(part,
                                                                  ref numberOfBuildingParts, ref numberOfRooms, ref numberOfSubfunctions);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
