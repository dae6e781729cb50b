using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using LSGLLogicInterfaces;


namespace ApplicationController {
    /// <summary>
    ///   this class handles the communication with underlying models when the user wants to edit
    ///   parameters of a LogicElement. only on-command the user's changes will take place in the 
    ///   underlying model so that the user can change its mind at the last second.
    /// </summary>
    public class LogicElementParameterEditorController {

        private IElement _logicElement;
        private GraphicLayoutController _graphicLayoutController;
        private string _errorMessageForNameCannotBeSet;
        private string _newNumber="";

        /// <summary>
        ///  creates a LogicElementParameterEditorController linked to a LogicElement. so
        ///  you get a tool to manage the parameters of a LogicElement via GUI
        /// </summary>
        /// <param name="logicElement">the LogicElement the controller manages</param>
        /// <param name="controller">the GraphicControler that contains the LogicElement and helps to manage it</param>
        public LogicElementParameterEditorController(IElement logicElement, GraphicLayoutController controller) {
            this._logicElement = logicElement;
            this._graphicLayoutController = controller;
            this._faker = new LogicElementFaker(logicElement);
        }

        /// <summary>
        ///   removes all not linked input points that are unnecessary 
        /// </summary>
        public void RemoveUnlinkedInPoints() {
            bool containsUsedInPoint = false;
            // Inputs are scanned from the highest slot down. DeleteInPoint shifts the higher slots
            // left, so going downward keeps the slots still to be checked in place.
            for (int i = 7; i >= 0; i--) {
                if (!this.IsInputLinked(i)) {
                    if (this.CanDeleteInput(i)) {
                        this.RemoveInput(i);
                    }
                } else {
                    containsUsedInPoint = true;
                }
            }

            // If every input is unlinked, at least one input stays, because CanDeleteInput refuses
            // to remove the last one. A second input is then added, so such a gatter ends with two
            // inputs.
            if ( (this._faker.GetNumberOfUsedInPoints() == 1) && !containsUsedInPoint  ) {
                this.AddInput();
            }
        }


        /// <summary>
        ///   set a specific elementnumber this element shall have if changes are commited
        /// </summary>
        /// <param name="number">the new number this element shall get after changes are applied</param>
        public void SetNumber(string number) {
            // The number is checked at once, when it is set, so an invalid number never waits
            // until commit. It is applied to the element only in CommitChanges.
            NumberParameterManager.ValidateNumber(this._logicElement, number);
            this._newNumber = number;
            this.SetToMustBeCommited();

        }

        /// <summary>
        ///   return a human readable text that describes the inverted state of a input point. because
        ///   it is not always possible to be able to negate a input the older implementations used 
        ///   a text like "unable to change state of linked in point in..." which was non an internationalized
        ///   text. this method should provide a more international text for the same function
        /// </summary>
        /// <returns>a internationalized text telling the user that a input point is negated</returns>
        public static string GetHumanReadableTextForNegatedInput() {
            return _resources.GetString("InPointIsNegatedForLogicElementController");
        }


        /// <summary>
        ///   the description of this editor used in a title bar for example
        /// </summary>
        public static string Description {
            get {
                return _resources.GetString("DescriptionForLogicElementEditor");
            }
        }


        /// <summary>
        ///   return a human readable text that describes the linked state of a input point. because
        ///   it is not always possible to be able to negate a input the older implementations used 
        ///   a text like "unable to change state of linked in point in..." which was non an internationalized
        ///   text. this method should provide a more international text for the same function
        /// </summary>
        /// <returns>a internationalized text telling the user that a input point is linked</returns>
        public static string GetHumanReadableTextForLinkedInput() {
            return _resources.GetString("InPointIsLinkedForLogicElementController");
        }


        /// <summary>
        ///   checks if is is possible to negate the state of a input point
        /// </summary>
        /// <param name="number">the number of the input point to check</param>
        /// <returns>true if it is possible to change the state of the inputpoint , false if not</returns>
        public bool CanNegateInput(int number) {
            return this._faker.CanNegateInPoint(number);
        }


        /// <summary>
        ///   checks if a name for this element is valid or not
        /// </summary>
        /// <param name="name">the name for this element to check</param>
        /// <returns>true if the name is OK, false if not</returns>
        public bool CanSetName(string name) {
            // The rename command is only validated here and never executed. It only records the
            // error text for MessageTextNameCannotBeSet.
            IComand renameComand = LogicRegistry.LogicComandFactory.CreateRenameElementComand(this._logicElement, name);
            ComandResult result = renameComand.Validate();

            if( result.Result==ComandResult.ResultEnum.Ok ) {
                this._errorMessageForNameCannotBeSet = null;
                return true;
            } else {
                this._errorMessageForNameCannotBeSet = result.Description;
                return false;
            }

        }

        /// <summary>
        ///   returns the number of the logicElement.
        /// </summary>
        public string Number {
            get {
                IElementParameter elementNumberParameter = this._logicElement.GetParameter(LogicTimeDefinitions.ParameterDefinitions.AllElementsNumberParameterName);
                return elementNumberParameter.Value;
            }
        }



        /// <summary>
        ///   checks if it possible to negate the output of this element
        /// </summary>
        /// <returns>true if it IS possible, otherwise false</returns>
        public bool CanNegateOutput() {
            return this._faker.CanNegateOutPoint();
        }


        /// <summary>
        ///   checks if a input of this element has an inverted state
        /// </summary>
        /// <param name="number">the input to check</param>
        /// <returns>true if the input is inverted AND linked, false if it is not linked OR not inverted</returns>
        public bool IsInputNegated(int number) {
            return this._faker.IsInPointNegated(number);
        }


        /// <summary>
        ///   checks if a input is linked with another element
        /// </summary>
        /// <param name="number">the input to check</param>
        /// <returns>true if the input is linked with another element, false if it is not</returns>
        public bool IsInputLinked(int number) {
            return this._faker.IsInPointLinked(number);
        }


        /// <summary>
        ///   checks if the output of this element has an inverted state
        /// </summary>
        /// <returns>true if the output is inverted, false if not</returns>
        public bool IsOutputNegated() {
            return this._faker.IsOutPointNegated();
        }



        /// <summary>
        ///   returns the name of the element.
        /// </summary>
        /// <returns>the name of the element as string</returns>
        public string GetName() {
            return this._faker.GetName();
        }


        /// <summary>
        ///   returns the type of the gatter
        /// </summary>
        /// <returns>the type of the gatter as one of the defined enums</returns>
        public LogicTimeDefinitions.TemplateDefinitions.GatterTypes GetGatterType() {
            return this._faker.GetGatterType();
        }


        /// <summary>
        ///   checks if a input is "in use" that means that the input could already contains 
        ///   a link but it simply could contain no link bur be 'usable", 
        /// </summary>
        /// <param name="number">the number of the input point to check</param>
        /// <returns>true if the point is in use and false of not</returns>
        public bool IsInputInUse(int number) {
            return this._faker.IsInPointInUse(number);
        }

        
        /// <summary>
        ///   changes the negation value of a specific input
        /// </summary>
        /// <param name="number">the In point to negate. This value must be between 0 and 7 (inclusive)</param>
        /// <param name="negated">true to set the input as negated, false to set it as not negated</param>
        public void NegateInput(int number, bool negated) {
            this.SetToMustBeCommited();
            this._faker.NegateInPoint(number, negated);
        }


        private void InternalNegateInput(string inPointName) {
            IInPoint inPoint = this._logicElement.GetInPoint(inPointName);
            IComand comand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(inPoint, !inPoint.Inverted);
            comand.Validate();
            comand.Do();
        }


        /// <summary>
        ///   changes the negatation value of the output.
        /// </summary>
        /// <param name="negated">true is the output shall be a negated point, false for a normal point</param>
        public void NegateOutput(bool negated) {
            this.SetToMustBeCommited();
            this._faker.NegateOutPoint(negated);
        }


        private void InternalNegateOutput() {
            IEnumerator enumerator = this._logicElement.GetOutPoints().GetEnumerator();
            // The first outpoint returned is assumed to be the output. The result of MoveNext is
            // not checked.
            enumerator.MoveNext();
            IOutPoint outPoint = (IOutPoint)enumerator.Current;
            IComand comand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(outPoint, !outPoint.Inverted);
            comand.Validate();
            comand.Do();
        }


        /// <summary>
        ///   the gatter this editor controller handles will be changes from the actual gatter to 
        ///   a gatter of a specific type. 
        /// </summary>
        /// <param name="newType">the type to change the gatter to</param>
        public void ChangeGatterType(LogicTimeDefinitions.TemplateDefinitions.GatterTypes newType) {
            this.SetToMustBeCommited();
            this._faker.ChangeGatterType(newType);
        }

        /// <summary>
        ///   goes thru all outpoints of a element, determines what inpoints they are linked to
        ///   and returnes a list of this logicpoints.
        /// </summary>
        /// <param name="element">the element</param>
        /// <returns>a list of inpoints linked with an logicelement outpoint</returns>
        private ArrayList GetListOfOutPointLinkedInPoints(IElement element) {
            ArrayList listOfInPoints = new ArrayList();
            // Only links from the outpoint named "Out" are collected. These are the links into
            // other elements that must survive the exchange.
            IOutPoint outPoint = element.GetOutPoint("Out");
            foreach (ILink link in element.GetLinks()) {
                if (link.GetOutPoint() == outPoint) {
                    listOfInPoints.Add(link.GetInPoint());
                }
            }
            return listOfInPoints;
        }

        private void DeleteAllOutPointLinks(IElement element) {
            IOutPoint outPoint = element.GetOutPoint("Out");
            // Links are queued first and deleted afterwards, so that the element's link collection
            // is not changed while it is being enumerated.
            Queue linksToDelete = new Queue();
            foreach (ILink link in element.GetLinks()) {
                if (link.GetOutPoint() == outPoint) {
                    linksToDelete.Enqueue(link);
                }
            }
            while (linksToDelete.Count > 0) {
                this._graphicLayoutController.DeleteLink((ILink)linksToDelete.Dequeue());
            }
        }

        /// <summary>
        ///   changes the gatter type and the input count of a gatter.
        /// </summary>
        /// <param name="newType">the gatter type to change to</param>
        /// <param name="inputCount">the number of inputs the gatter shall have</param>
        private void InternalChangeGatterTypeAndInputCount(LogicTimeDefinitions.TemplateDefinitions.GatterTypes newType, uint inputCount) {

            // The number is read before the old element is deleted and written to the new one. The
            // new gatter comes from a template and would otherwise keep its own number.
            if (GetGatterTypeByTemplateID(_logicElement.TemplateId) != newType || (uint)_logicElement.GetInPoints().Count != inputCount) {
                //save the linked inpoints of the actual gatters
                ArrayList linkedInPoints = this.GetListOfOutPointLinkedInPoints(this._logicElement);

                //delete all links of the outpoint
                this.DeleteAllOutPointLinks(this._logicElement);

                //create a new gatter of the templates with the determined gatter type and the given inputcount
                IElement newGatter = this.CreateNewGatterByTypeAndInputCount(newType, inputCount);

                //relink previously connected outpoints to elements/inpoints with the new gatter
                this.RelinkAlreadyLinkedOutPoints(linkedInPoints, newGatter);

                // copy some attributes like number and name to new object which replaces _logicElement as well as LogicElement controller
                string number = NumberParameterManager.GetNumber(this._logicElement);
                // The old element is deleted only after the new gatter exists and the output links
                // have been moved over. From then on, _logicElement points to the replacement.
                this.DeleteElement(this._logicElement);
                this._logicElement = newGatter;
                NumberParameterManager.SetNumber(this._logicElement, number);
            }
        }



        public void SetGatterName(string newName) {
            this.SetToMustBeCommited();
            this._faker.SetName(newName);
        }


        /// <summary>
        ///   checks if it is possible to add an additional inputpoint
        /// </summary>
        /// <returns>true if it is possible to add additional input points, false otherwise</returns>
        public bool CanAddOneMoreInput() {
            return this._faker.CanAddOneMoreInPoint();
        }


        /// <summary>
        ///   adds an additional input to the element and increases the type of template as needed
        /// </summary>
        public void AddInput() {
            this.SetToMustBeCommited();
            this._faker.AddInPoint();
        }


        /// <summary>
        ///   returns a sorted list of link ids sorted by the id of the inpoint each link is connected to.
        /// </summary>
        /// <returns>a sorted list of link ids</returns>
        private SortedList GetOldLinkIdsSortedByInPointIds() {
            SortedList oldLinks = new SortedList();
            foreach (ILink link in this._logicElement.GetLinks()) {
                // Only links that end at this element's own inputs are kept; its output links are
                // skipped. Inpoint names are used as keys, so a second link to the same inpoint
                // would throw.
                if (link.GetInPoint().GetElement() == this._logicElement) {
                    oldLinks.Add(link.GetInPoint().GetName(), link.GetId());
                }
            }
            return oldLinks;
        }


        /// <summary>
        ///   when the template shall be exchanged it will now be exchanged and links will be restored
        /// </summary>
        protected void ExchangeElementIfNecessary() {
            // An exchange is needed when the committed element and the faker disagree on either
            // the input count or the gatter type. Name, number and negation changes alone never
            // trigger it.
            if ( (this._logicElement.GetInPoints().Count != this._faker.GetNumberOfUsedInPoints() ) ||
                  (LogicTimeDefinitions.TemplateDefinitions.GetGatterTypeFromTemplateId(this._logicElement.TemplateId) != this._faker.GetGatterType())  ) {
                // all input links must be rembered as this references will be lost when logicElement is deleted
                // by InternalChangeGatterTypeAndInputCount(GatterType, uint) which calls
                // DeleteAllOutPointLinks(IElement element) as private method which deletes links in datastructure
                // which also affects LogicElement...
                SortedList links = this.GetOldLinkIdsSortedByInPointIds();
                // links must be completly removed. otherwise inhibitor will delete/change link in datastructures
                // although CreateSetOutPointComand(outpoint,false) command won't change the datastructure
                this.DeleteAllLinksBeforeRelinking();

                // The element is replaced only when the faker's type or used input count differs
                // from the current element's. Otherwise this call leaves the element as it is.
                this.InternalChangeGatterTypeAndInputCount(this._faker.GetGatterType(), (uint)this._faker.GetNumberOfUsedInPoints());

                IEnumerator listEnumerator = this._faker.GetLinkOrderEnumerator();
                int startIndexOfInPointToSearch = 0;
                IEnumerator idEnumerator = links.Values.GetEnumerator();
                while (listEnumerator.MoveNext()) {
                    // this will only work if the enumeration is done in the same order as linking order
                    idEnumerator.MoveNext();
                    IOutPoint outPoint = (IOutPoint)listEnumerator.Current;
                    startIndexOfInPointToSearch = this._faker.FindNextLinkedInPoint(startIndexOfInPointToSearch);
                    // Relinking walks the saved outpoints in their original link order and, for
                    // each one, finds the next linked slot in the faker from the current index.
                    // The search index is then advanced past that slot, so two outpoints never
                    // land on the same input. For example, with slots 1 and 3 linked, the first
                    // outpoint goes to "In2" and the second to "In4". Slot indices are 0-based
                    // while inpoint names are 1-based.
                    string inPointName = string.Format("In{0}", ++startIndexOfInPointToSearch);
                    this._graphicLayoutController.AddGraphicalLink(this._logicElement.GetInPoint(inPointName), outPoint);
                }
                this._graphicLayoutController.MarkAsModified();
            }
        }




        /// <summary>
        ///   commits the changes made to the underlying model before the changes where made
        /// </summary>
        public void CommitChanges() {
            // Committing twice without an edit in between does nothing.
            if (!this._changesCommited) {
                // The element must be exchanged before name, negation and number are applied.
                // Otherwise those values would be written to an element that is then deleted.
                this.ExchangeElementIfNecessary();

                if (this._logicElement.GetName() != this._faker.GetName()) {
                    this.InternalSetName(this._logicElement, this._faker.GetName());
                }

                // InternalNegateOutput toggles the output's inversion rather than setting it. So
                // it is called only when the element and the faker differ.
                if (this._logicElement.GetOutPoint("Out").Inverted != this._faker.IsOutPointNegated()) {
                    this.InternalNegateOutput();
                }

                // Only slots marked in use are compared, and slot i maps to the inpoint named
                // "In{i+1}". This relies on the exchanged element having exactly that many inputs,
                // named consecutively from "In1".
                for (int i = 0; i < 8; i++) {
                    if (this._faker.IsInPointInUse(i)) {
                        string inPointName = string.Format("In{0}", i + 1);
                        if (this._logicElement.GetInPoint(inPointName).Inverted != this._faker.IsInPointNegated(i)) {
                            // InternalNegateInput toggles the inversion, so the mismatch check
                            // just above is what makes the result match the faker.
                            this.InternalNegateInput(inPointName);
                        }
                    }
                }

                // An empty string means no number was set through SetNumber, so the element's
                // number is left as it is.
                if(_newNumber.Length>0) {
                    NumberParameterManager.SetNumber(this._logicElement, this._newNumber);
                }

                // create a faker for a new edit cycle
                this._faker = new LogicElementFaker(this._logicElement);
                // After this, the LogicElement getter is allowed to return the element. Any edit
                // method clears the flag again.
                this._changesCommited = true;
            }
        }

        private void DeleteAllLinksBeforeRelinking() {
            Queue linksToDelete = new Queue();
            // Links are queued before deletion, so the link collection is not modified while it is
            // being enumerated.
            foreach (ILink link in this._logicElement.GetLinks()) {
                bool found = false;
                foreach (IInPoint i in this._logicElement.GetInPoints()) {
                    if (i == link.GetInPoint()) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    linksToDelete.Enqueue(link);
                }
            }
            while (linksToDelete.Count > 0) {
                this._graphicLayoutController.DeleteLink((ILink)linksToDelete.Dequeue());
            }
        }

        private void SetToMustBeCommited() {
            this._changesCommited = false;
        }



        /// <summary>
        ///   removes an input from the element and reduces the type of template as needed
        /// </summary>
        /// <param name="number">the input number to remove</param>
        public void RemoveInput(int number) {
            this.SetToMustBeCommited();
            this._faker.DeleteInPoint(number);
        }


        /// <summary>
        ///   checks if it is possible to remove an specific input.
        /// </summary>
        /// <param name="number">the input to remove</param>
        /// <returns>true if it is possible to remove the input, false is not</returns>
        public bool CanDeleteInput(int number) {
            // A linked input can never be removed, and neither can the last remaining input.
            if (this._faker.IsInPointLinked(number) || this._faker.GetNumberOfUsedInPoints() == 1) {
                return false;
            } else {
                return true;
            }
        }

        private void InternalSetName(IElement gatter, string name) {
            if (gatter.GetName() != name) {
                IComand renameComand = LogicRegistry.LogicComandFactory.CreateRenameElementComand(gatter, name);
                renameComand.Validate();
                renameComand.Do();
            }
        }

        private void CopyInPointNegationFlags(IElement source, IElement destination) {
            foreach (IInPoint inPoint in source.GetInPoints()) {
                if (destination.HasInPoint(inPoint.GetName())) {
                    IInPoint newInPoint = destination.GetInPoint(inPoint.GetName());
                    if (newInPoint.Inverted != inPoint.Inverted) {
                        IComand comand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(newInPoint, inPoint.Inverted);
                        comand.Validate();
                        comand.Do();
                    }
                }
            }
        }

        private void CopyOutPointNegationFlags(IElement source, IElement destination) {
            foreach (IOutPoint outPoint in source.GetOutPoints()) {
                if (destination.HasOutPoint(outPoint.GetName())) {
                    IOutPoint newOutPoint = destination.GetOutPoint(outPoint.GetName());
                    if (newOutPoint.Inverted != outPoint.Inverted) {
                        IComand comand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(newOutPoint, outPoint.Inverted);
                        comand.Validate();
                        comand.Do();
                    }
                }
            }
        }

        private void DeleteElement(IElement logicElement) {
            this._graphicLayoutController.DeleteElement(logicElement);
        }

        private void RelinkAlreadyLinkedOutPoints(ArrayList listOfInPoints, IElement newGatter) {
            IOutPoint newOutPoint = newGatter.GetOutPoint("Out");
            foreach (IInPoint inPoint in listOfInPoints) {
                this._graphicLayoutController.AddGraphicalLink(inPoint, newOutPoint);
            }
        }

        private ArrayList GetLinksForOutPoint(IOutPoint outPoint) {
            ArrayList linksForOutPoint = new ArrayList();
            foreach (ILink link in outPoint.GetElement().GetLinks()) {
                if (link.GetOutPoint() == outPoint) {
                    linksForOutPoint.Add(link);
                }
            }
            return linksForOutPoint;
        }



        private IElement CreateNewGatterByTypeAndInputCount(LogicTimeDefinitions.TemplateDefinitions.GatterTypes typeToCreate, uint inputCountToCreate) {
            Guid templateId = this.GetTemplateIdFromGatterTypeAndInputCount(typeToCreate, inputCountToCreate);
            IElementTemplate template = LogicRegistry.BuildingBlocks.GetTemplate(templateId);
            // The new gatter is placed at the position of the element it replaces.
            Point gatterPosition = this._graphicLayoutController.GetElementOfLogicElement(this._logicElement).Position;
            try {
                // Validation is suspended only while the new gatter is added. The finally block
                // resumes it even if adding fails.
                LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidatorRegistry.Validator.SuspendValidation();
                return this._graphicLayoutController.AddElementFromTemplate(template, gatterPosition).LogicElement;
            } finally {
                LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidatorRegistry.Validator.ResumeValidation();
            }
        }

        private Guid GetTemplateIdFromGatterTypeAndInputCount(LogicTimeDefinitions.TemplateDefinitions.GatterTypes typeToSearch, uint inputCountToSearch) {
            return LogicTimeDefinitions.TemplateDefinitions.GetGatterTemplateIdByGatterTypeAndCountOfInputs(typeToSearch, (int)inputCountToSearch);
        }

        public static LogicTimeDefinitions.TemplateDefinitions.GatterTypes GetGatterTypeByTemplateID(Guid templateID) {
            return LogicTimeDefinitions.TemplateDefinitions.GetGatterTypeFromTemplateId(templateID);
        }

        /// <summary>
        ///   returns the message that details the problem when name cannot be set
        /// </summary>
        public string MessageTextNameCannotBeSet {
            get {
                return this._errorMessageForNameCannotBeSet;
            }
        }

        /// <summary>
        ///   returns the LogicElement this object manages
        /// </summary>
        public IElement LogicElement {
            get {
                // The element is withheld while edits are pending, because it may still be
                // replaced on commit.
                if (!this._changesCommited) {
                    throw new ChangesNotCommittedException();
                }
                return this._logicElement;
            }
        }


        private bool _changesCommited;

        /// <summary>
        /// The resource texts are looked up using StaircaseLightParameterEditorController as the
        /// resource type.
        /// </summary>
        private static ResourceManager _resources = new ResourceManager(typeof(StaircaseLightParameterEditorController));

        /// <summary>
        ///   a faker that contains computable except that no changes on the underlying model will take place
        /// </summary>
        LogicElementFaker _faker;

        /// <summary>
        ///   a class that hold the acctual parameters the user has selected but that has NOT been commited to the underlying logic element
        /// </summary>
        private class LogicElementFaker {
            /// <summary>
            ///   creates a new faker from a logicelement
            /// </summary>
            /// <param name="logicElement">the logicElement to create the faker from</param>
            public LogicElementFaker(IElement logicElement) {
                this.InitializeFromLogicElement(logicElement);
            }

            /// <summary>
            ///   removes an input from the element and reduce the number of in points as needed
            /// </summary>
            /// <param name="number">the number of the input point to delete</param>
            public void DeleteInPoint(int number) {
                // Deleting slot n shifts the state of each slot above it down by one and marks
                // slot 7 unused. For example, with slots 0–3 in use, deleting slot 1 leaves slots
                // 0–2 in use.
                this.CheckValidIndex(number);
                for (int i = number + 1; i < 8; i++) {
                    InPoint currentInPoint = (InPoint)_inPoints[i];
                    InPoint previousInPoint = (InPoint)_inPoints[i - 1];
                    previousInPoint.InUse = currentInPoint.InUse;
                    previousInPoint.Linked = currentInPoint.Linked;
                    previousInPoint.Negated = currentInPoint.Negated;
                }
                ((InPoint)this._inPoints[7]).InUse = false;
            }

            /// <summary>
            ///   adds an additional inpoint of not increases as needed
            /// </summary>
            public void AddInPoint() {
                // If no slot is in use, this returns 0, so AddInPoint would mark slot 1 rather
                // than slot 0.
                int indexOfLastUsedInPoint = GetIndexOfLastUsedInPoint();
                // When slot 7 is already used, all eight inputs exist and nothing is added.
                if (indexOfLastUsedInPoint < 7) {
                    InPoint newUsedInPoint = (InPoint)this._inPoints[indexOfLastUsedInPoint + 1];
                    newUsedInPoint.InUse = true;
                }
            }

            /// <summary>
            ///   negates the state of a specific inpoint
            /// </summary>
            /// <param name="number">the number of the inpoint to negate</param>
            /// <param name="negated">true if the inpoint shall be negated, false if not</param>
            public void NegateInPoint(int number, bool negated) {
                this.CheckValidIndex(number);
                ((InPoint)this._inPoints[number]).Negated = negated;
            }

            /// <summary>
            ///   checks if a inpoint can be negated
            /// </summary>
            /// <param name="number">the number of the inpoint to check</param>
            /// <returns>true if it is possible to negate the inpoint, false if not</returns>
            public bool CanNegateInPoint(int number) {
                this.CheckValidIndex(number);
                // An input can be negated only while it is linked.
                return ((InPoint)this._inPoints[number]).Linked;
            }


            /// <summary>
            ///   negates the output point if possible
            /// </summary>
            /// <param name="negated">true to negate, false to prevent being a negation</param>
            public void NegateOutPoint(bool negated) {
                this._outpointNegated = negated;
            }

            /// <summary>
            ///   checks if the outpoint could be negated
            /// </summary>
            /// <returns>true the output point can be negated</returns>
            public bool CanNegateOutPoint() {
                return this._canNegateOutPoint;
            }


            /// <summary>
            ///   sets the name to a specific value
            /// </summary>
            /// <param name="newName">the new name for the element</param>
            public void SetName(string newName) {
                this._name = newName;
            }

            /// <summary>
            ///   retrieves the name of the element
            /// </summary>
            /// <returns>the element´s name</returns>
            public string GetName() {
                return this._name;
            }


            /// <summary>
            ///   changes the type of the element
            /// </summary>
            /// <param name="newType">the type to change the gatter to</param>
            public void ChangeGatterType(LogicTimeDefinitions.TemplateDefinitions.GatterTypes newType) {
                this._type = newType;
            }

            /// <summary>
            ///   retrieve the type og the element
            /// </summary>
            /// <returns>the type of the element</returns>
            public LogicTimeDefinitions.TemplateDefinitions.GatterTypes GetGatterType() {
                return this._type;
            }


            /// <summary>
            ///   checks if the output point of the element has a negated state
            /// </summary>
            /// <returns>true if it has a negated state, false if not</returns>
            public bool IsOutPointNegated() {
                return this._outpointNegated;
            }

            /// <summary>
            ///   checks if a specific input point has a negated state
            /// </summary>
            /// <param name="number">the number of the inpoint to check</param>
            /// <returns>true if it has a negated state, false if not</returns>
            public bool IsInPointNegated(int number) {
                this.CheckValidIndex(number);
                return ((InPoint)this._inPoints[number]).Negated;
            }


            /// <summary>
            ///   finds the next \Linked input point within a specific range. if no \Linked input point can
            ///   be found inside the range {[includedStartIndex,8[}, an exceptio will be thrown
            /// </summary>
            /// <param name="includedStartIndex">the first index to search</param>
            /// <returns>the next valid index</returns>
            public int FindNextLinkedInPoint(int includedStartIndex) {
                // Throws when no linked slot exists from the start index up to slot 7. Relinking
                // depends on the link order having no more entries than there are linked slots.
                for (int i = includedStartIndex; i < 8; i++) {
                    if (((InPoint)this._inPoints[i]).Linked) {
                        return i;
                    }
                }
                throw new ArgumentException(string.Format("no more linked in points could be found after in point {0}", includedStartIndex));
            }


            /// <summary>
            ///   checks if a specific input point is linked
            /// </summary>
            /// <param name="number">the number of the inpoint to check</param>
            /// <returns>true the inpoint is linked, false if not</returns>
            public bool IsInPointLinked(int number) {
                this.CheckValidIndex(number);
                return ((InPoint)this._inPoints[number]).Linked;
            }



            /// <summary>
            ///   checks if a specific inpoint is "in use" that means that the inpoint could simply be not linked
            ///   but it MUST be used to link another element with it
            /// </summary>
            /// <param name="number">the number of the inpoint to check </param>
            /// <returns>true if the inpoint could be linked, flase if it simply could not be</returns>
            public bool IsInPointInUse(int number) {
                this.CheckValidIndex(number);
                return ((InPoint)this._inPoints[number]).InUse;
            }

            /// <summary>
            ///   checks if one additional inpoint can be created
            /// </summary>
            /// <returns>true if an additional inpoint can be created, false if not</returns>
            public bool CanAddOneMoreInPoint() {
                return (this.GetNumberOfUsedInPoints() < 8);
            }


            /// <summary>
            ///   get the number of inpoints being used for this gatter
            /// </summary>
            /// <returns>the number of usable inpoints</returns>
            public uint GetNumberOfUsedInPoints() {
                uint numberOfUsedInPoints = 0;
                foreach (InPoint inPoint in this._inPoints) {
                    if (inPoint.InUse) {
                        numberOfUsedInPoints++;
                    }
                }
                return numberOfUsedInPoints;
            }

            /// <summary>
            ///   gives the order the links should be created in. the order is defined as the order in which the
            ///   links had been created in the first place
            /// </summary>
            /// <returns>an enumeration of outpoints in the order of their original links</returns>
            public IEnumerator GetLinkOrderEnumerator() {
                return this._linkOrder.GetEnumerator();
            }


            /// <summary>
            ///   search the last inpoint that is used (for select linked input points)
            /// </summary>
            /// <returns>the index of the last used inpoint</returns>
            private int GetIndexOfLastUsedInPoint() {
                int lastUsedInPoint = 0;
                for (int i = 0; i < 8; i++) {
                    if (((InPoint)this._inPoints[i]).InUse) {
                        lastUsedInPoint = i;
                    }
                }
                return lastUsedInPoint;
            }


            /// <summary>
            ///   initialize a faker from a logicelement. stores a copy of all important informations for a editing process
            ///   inside this faker
            /// </summary>
            /// <param name="logicElement">the logic element to generate the faker from</param>
            private void InitializeFromLogicElement(IElement logicElement) {
                // The inpoints are sorted by name so that the slot order follows the names. A
                // 1-based single-digit suffix such as "In1".."In8" keeps the name order and the
                // numeric order the same.
                SortedList inPointsSortedByName = new SortedList();
                foreach (IInPoint inPoint in logicElement.GetInPoints()) {
                    inPointsSortedByName.Add(inPoint.GetName(), inPoint);
                }
                foreach (IInPoint inPoint in inPointsSortedByName.Values) {
                    // Each existing inpoint fills a slot that is in use. The link order is
                    // recorded in the same sorted order that relinking walks later.
                    this._inPoints.Add(new InPoint(inPoint.IsLinked(), inPoint.Inverted, true));
                    if (inPoint.IsLinked()) {
                        this.AddLinkOfInPointToLinkOrder(inPoint);
                    }
                }
                // Free slots are padded up to eight, so the faker always holds exactly eight
                // InPoint entries.
                for (int i = this._inPoints.Count; i < 8; i++) {
                    this._inPoints.Add(new InPoint(false, false, false));
                }

                this._name = logicElement.GetName();
                this._outpointNegated = logicElement.GetOutPoint("Out").Inverted;
                this._type = LogicTimeDefinitions.TemplateDefinitions.GetGatterTypeFromTemplateId(logicElement.TemplateId);
                // The output can be negated only if it is linked at the time the faker is created.
                // Later edits do not change this.
                this._canNegateOutPoint = logicElement.GetOutPoint("Out").IsLinked();
            }


            /// <summary>
            ///   checks if a specific index accesses an valid element
            /// </summary>
            /// <param name="number">the index to check</param>
            private void CheckValidIndex(int number) {
                // Valid slot indices are 0 to 7, matching the eight-entry list.
                if ((number < 0) || (number > 7)) {
                    throw new ArgumentOutOfRangeException("Index", number, "index out of range. must be in range of 0 to 7");
                }
            }


            /// <summary>
            ///   add an outpoint of a link to the link orders. this is done as the order of links is not
            ///   important for computation, but for linked inpoints. so it is important to remember the outpoint
            /// </summary>
            /// <param name="inPoint">the inpoint to remember the outpoint of its link of</param>
            private void AddLinkOfInPointToLinkOrder(IInPoint inPoint) {
                ILayout layout = inPoint.GetElement().GetLayout();
                // Only the first link found that ends at this inpoint is recorded. Each linked
                // inpoint adds exactly one outpoint to the order.
                foreach (ILink link in layout.GetLinks()) {
                    if (link.GetInPoint() == inPoint) {
                        this._linkOrder.Add(link.GetOutPoint());
                        break;
                    }
                }
            }


            private string _name;
            private ArrayList _inPoints = new ArrayList();
            private bool _outpointNegated;
            private LogicTimeDefinitions.TemplateDefinitions.GatterTypes _type;
            private ArrayList _linkOrder = new ArrayList();
            private bool _canNegateOutPoint;


            /// <summary>
            ///   represents a Inpoint that has parameters for negate, linked, inUse
            /// </summary>
            private class InPoint {
                public InPoint(bool linked, bool negated, bool inUse) {
                    this._negated = negated;
                    this._linked = linked;
                    this._inUse = inUse;
                }


                /// <summary>
                ///   the negated state of the inpoint
                /// </summary>
                public bool Negated {
                    get {
                        return this._negated;
                    }
                    set {
                        this._negated = value;
                    }
                }

                /// <summary>
                ///   the linked state of the inpoint
                /// </summary>
                public bool Linked {
                    get {
                        return this._linked;
                    }
                    set {
                        this._linked = value;
                    }
                }


                /// <summary>
                ///   the state of usability of the inpoint
                /// </summary>
                public bool InUse {
                    get {
                        return this._inUse;
                    }
                    set {
                        this._inUse = value;
                    }
                }


                private bool _linked;
                private bool _negated;
                private bool _inUse;
            }
        }
    }

}
