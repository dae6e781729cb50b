/*
 * Edits the boot-time settings of an input element: the hot and cold boot modes, the initial value
 * used for each, and the element's object type. The constructor reads the stored parameters,
 * turning the mode codes into localized names, and then runs SanityCheck. The properties let an
 * editor change these values, with guards for frozen fields. Commit validates both values against
 * the current type and writes the type, the four parameters and the update flag back, in that
 * order.
 */
using System;
using System.Text;
using System.Resources;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace VallaVel
{
    public class InputParameterController
    {
        /// <summary>
        /// Mode fields hold localized display names, not enum codes; Commit and the IsFrozen checks
        /// convert or compare through ParameterDefinitions.
        /// </summary>
        LSGLLogicInterfaces.IElement _element;
        string _type;

        string _hotBootMode;        
        string _coldBootMode;                
        long _initialHotBootValue;
        long _initialColdBootValue;
        
        public InputParameterController(LSGLLogicInterfaces.IElement element)
        {
            this._element = element;
            // _type must be set before SanityCheck runs, because validation reads the maximum
            // value from Type.
            this._type = MelriVel.CommunicationObjectController.MakeRepresentationalName( MelriVel.CommunicationObjectController.GetType(element));

            _hotBootMode = ParameterDefinitions.GetLocalizedName( GetHotBootMode(_element));            
            _coldBootMode = ParameterDefinitions.GetLocalizedName(GetColdBootMode(_element));            
            _initialHotBootValue = GetInitialHotBootValue(_element);
            _initialColdBootValue = GetInitialColdBootValue(_element);
            SanityCheck();
        }
        /// <summary>
        /// Both values are checked against the current type. If either is out of range, both values
        /// are reset to 0 and the type to Bit, so the editor opens in a consistent state instead of
        /// throwing from the constructor.
        /// </summary>
        protected void SanityCheck()
        {
            try
            {
                ValidateInitialColdBootValue(System.Xml.XmlConvert.ToString(_initialColdBootValue ));
                ValidateInitialHotBootValue(System.Xml.XmlConvert.ToString(_initialHotBootValue ));
            }
            catch (MelriVel.ValidationException e)
            {

                this._initialHotBootValue = 0;
                this._initialColdBootValue = 0;
                this._type = MelriVel.CommunicationObjectController.MakeRepresentationalName(MelriVel.CommunicationObjectController.Type.Bit);
                LSGLLogicInterfaces.LogicRegistry.Logger.LogException(e);
                LSGLLogicInterfaces.LogicRegistry.Logger.LogError("Initial BootValue and Type of InElement do not match. Reset to 1 bit");
            }
        }
        
        static ResourceManager _resources = new ResourceManager(typeof(InputParameterController));

        public  static string InOutputInitialTypeNoReset
        {
            // Reads the "txtInOutputInitialTypeReset" resource.
            get {return _resources.GetString("txtInOutputInitialTypeReset");}
        }
        public static string InOutputInitialTypeResetAfterExpirations
        {
            get { return _resources.GetString("txtInOutputInitialTypeResetAfterExpirations"); }
        }
        
        public static string ToLocalizedYesNo(bool booly)
        {
            if (booly) return _resources.GetString("txtYes");
            return _resources.GetString("txtNo");
        }

        
        public string InitialTypeHotBoot
        {
            get {return this._hotBootMode;}            
            set {this._hotBootMode= value;}
        }
        public string InitialTypeColdBoot
        {
            get { return this._coldBootMode; }
            set { this._coldBootMode = value; }
        }
        public string InitialHotBootValue
        {
            get { return System.Xml.XmlConvert.ToString( this._initialHotBootValue); }
            set 
            {
                if (InitialHotBootValueIsFrozen) throw new InvalidOperationException("type is frozen");
                this._initialHotBootValue = System.Xml.XmlConvert.ToInt32(value);
            }
        }
        public bool InitialHotBootValueIsFrozen
        {
            // The value is editable only while the hot boot mode is the BootValue mode. Any other
            // mode makes the setter of InitialHotBootValue throw. The check compares localized
            // strings, so InitialTypeHotBoot must hold a name built by
            // ParameterDefinitions.GetLocalizedName.
            get { return (InitialTypeHotBoot == ParameterDefinitions.GetLocalizedName(ParameterDefinitions.HotBootMode.BootValue ) )? false:true;}
        } 
        public bool InitialColdBootValueIsFrozen
        {
            // Same rule as the hot boot check, applied to the cold boot mode.
            get { return (InitialTypeColdBoot == ParameterDefinitions.GetLocalizedName(ParameterDefinitions.ColdBootMode.BootValue)) ? false : true; }
        } 
        public string InitialColdBootValue
        {
            get { return System.Xml.XmlConvert.ToString(this._initialColdBootValue); }
            set 
            {
                // No range check happens here; values are range-checked in Commit through
                // ValidateInitialColdBootValue.
                if (InitialColdBootValueIsFrozen) throw new InvalidOperationException("type is frozen");
                this._initialColdBootValue = System.Xml.XmlConvert.ToInt32(value);
            }
        }
        public bool TypeIsFrozen
        {
            get { return MelriVel.CommunicationObjectController.TypeIsFrozen(Element); }
        }
        public string Type
        {
            get {return this._type;}
            set
            {
                // The frozen check comes first, so a frozen element rejects even a valid type
                // name.
                if (MelriVel.CommunicationObjectController.TypeIsFrozen(Element)) throw new InvalidOperationException("type is frozen");
                if (!(InputParameterController.IsValidType (value))) throw new ArgumentException("not a valid type: "+ value );
                this._type = value;
            }
        }

        protected LSGLLogicInterfaces.IElement Element
        {
            get { return this._element; }
        }

        public static string Description
        {
			get { return _resources.GetString ("txtEditorDescription"); }
        }


        /// <summary>
        /// Exact, case-sensitive string match against each entry of
        /// CommunicationObjectController.ObjectTypes.
        /// </summary>
        public static bool IsValidType(string type)
        {
            foreach (string myType in MelriVel.CommunicationObjectController.ObjectTypes) if (myType == type) return true;
            return false;
        }
        public void Commit()
        {
            IElement myElement = Element;                
            // Both values are validated against the type before anything is written, so a bad
            // value throws before any change reaches the element.
            ValidateInitialColdBootValue(InitialColdBootValue);             
            ValidateInitialHotBootValue(InitialHotBootValue);

            //commit type
            MelriVel.CommunicationObjectController.IEditObjectContext context = MelriVel.CommunicationObjectController.EditObjectContext.CreateUndoableEditObject(myElement);
            // The type is committed first, through its own undoable edit context, before the boot
            // parameters are written.
            context.ObjectType = Type;
            context.Commit();

            //hot- and cold boot artifacts
            SetParameterValue(myElement, ParameterDefinitions.HotBootModeParameterName, System.Xml.XmlConvert.ToString( (int) ParameterDefinitions.GetHotBootModeFromLocalizedName( InitialTypeHotBoot) ));
            SetParameterValue(myElement, ParameterDefinitions.HotBootInitialValueParameterName, this.InitialHotBootValue);
            SetParameterValue(myElement, ParameterDefinitions.ColdBootModeParameterName, System.Xml.XmlConvert.ToString( (int) ParameterDefinitions.GetColdBootModeFromLocalizedName( InitialTypeColdBoot) ));
            SetParameterValue(myElement, ParameterDefinitions.ColdBootInitialValueParameterName, this.InitialColdBootValue);

            // Runs last, after the boot modes are written, so the flag matches the committed
            // modes.
            SetUpdateFlagAccordingToBootMode();
        }
        protected void SetUpdateFlagAccordingToBootMode()
        {
            //set append bit
            bool appendFlag = false;
            // The flag is true when either the hot or the cold mode is ResetAfterExpections.
            if (ParameterDefinitions.GetHotBootModeFromLocalizedName(InitialTypeHotBoot) == ParameterDefinitions.HotBootMode.ResetAfterExpections ||
                ParameterDefinitions.GetColdBootModeFromLocalizedName(InitialTypeColdBoot) == ParameterDefinitions.ColdBootMode.ResetAfterExpections)
                appendFlag = true;
            // An edit context is created only when the stored flag differs, so an unchanged flag
            // records no extra undoable edit.
            if (MelriVel.CommunicationObjectController.GetObject(Element).UpdateEnabled != appendFlag)     //not equal --> toggle
            {
                MelriVel.CommunicationObjectController.IEditObjectContext context = MelriVel.CommunicationObjectController.EditObjectContext.CreateUndoableEditObject(Element);
                context.UpdateEnabled = appendFlag;
                context.Commit();
            }
        }

        /// <summary>
        /// Validates the set command and throws ComandResultException on any result other than
        /// NoError. Parameters written earlier in Commit stay written.
        /// </summary>
        static private void SetParameterValue(LSGLLogicInterfaces.IElement element, string parameterName, string newValue)
        {
            LSGLLogicInterfaces.IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(element.GetParameter(parameterName), newValue);
            LSGLLogicInterfaces.ComandResult result = comand.Validate();
            if (result.Result != LSGLLogicInterfaces.ComandResult.ResultEnum.NoError) throw new LSGLLogicInterfaces.ComandResultException(result);
            comand.Do();
        }

        static public LogicTimeDefinitions.ParameterDefinitions.HotBootMode GetHotBootMode(LSGLLogicInterfaces.IElement element)
        {
            string value = element.GetParameter(ParameterDefinitions.HotBootModeParameterName).Value;
            // The stored string is parsed as a 16-bit integer and cast to the enum; a non-numeric
            // value makes XmlConvert throw a FormatException.
            return (LogicTimeDefinitions.ParameterDefinitions.HotBootMode)System.Xml.XmlConvert.ToInt16(value );
        }
        static public LogicTimeDefinitions.ParameterDefinitions.ColdBootMode GetColdBootMode(LSGLLogicInterfaces.IElement element)
        {
            string value = element.GetParameter(ParameterDefinitions.ColdBootModeParameterName).Value;
            return (LogicTimeDefinitions.ParameterDefinitions.ColdBootMode)System.Xml.XmlConvert.ToInt16(value);
        }
        static public long GetInitialHotBootValue(LSGLLogicInterfaces.IElement element)
        {
            string value = element.GetParameter(ParameterDefinitions.HotBootInitialValueParameterName).Value;
            return System.Xml.XmlConvert.ToInt32(value);
        }
        static public long GetInitialColdBootValue(LSGLLogicInterfaces.IElement element)
        {
          string value = element.GetParameter(ParameterDefinitions.ColdBootInitialValueParameterName).Value;
          return System.Xml.XmlConvert.ToInt32(value);
        }


        public void ValidateInitialHotBootValue(string newValue)
        {
            // The limit comes from the type currently held in Type, not the type stored on the
            // element, so the check follows an uncommitted type change.
            long maxValue = MaxBootValueForType(MelriVel.CommunicationObjectController.GetTypeFromRepresentationalName(Type));
            try
            {
                // Parse failures become FormatException or OverflowException, and both are caught
                // below. Example: with type Z8 the limit is 255, so "255" passes, while "256",
                // "-1" and "abc" each raise a ValidationException whose message shows 255.
                long myValue = System.Xml.XmlConvert.ToInt32(newValue); 
                if (myValue < 0 || myValue > maxValue) 
                    throw new MelriVel.ValidationException(string.Format(_resources.GetString("txtInitialHotBootValueDesc"), maxValue.ToString())      );
            }
            catch (System.FormatException )
            {
                throw new MelriVel.ValidationException(string.Format(_resources.GetString("txtInitialHotBootValueDesc"), maxValue.ToString())  );
            }
            catch (System.OverflowException)
            {
                throw new MelriVel.ValidationException(string.Format(_resources.GetString("txtInitialHotBootValueDesc"), maxValue.ToString()));
            }

        }

        protected static long MaxBootValueFor1Bit    {get {return 1;}}
        protected static long MaxBootValueFor4Bit    {get {return 15;}}
        protected static long MaxBootValueFor8Bit    {get {return 255;}}
        protected static long MaxBootValueFor16Bit   {get {return 65535;}}

        /// <summary>
        /// Each limit is the largest unsigned value for the width: Bit 1, Z4 15, Z8 255, Z16 65535.
        /// Any other type returns 0, so only 0 passes validation.
        /// </summary>
        protected static long MaxBootValueForType(MelriVel.CommunicationObjectController.Type type)
        {
            switch (type)
            {
                case MelriVel.CommunicationObjectController.Type.Bit: return MaxBootValueFor1Bit;
                case MelriVel.CommunicationObjectController.Type.Z4: return MaxBootValueFor4Bit;
                case MelriVel.CommunicationObjectController.Type.Z8: return MaxBootValueFor8Bit;
                case MelriVel.CommunicationObjectController.Type.Z16: return MaxBootValueFor16Bit;
                default: return 0;
            }
        }
        public void ValidateInitialColdBootValue(string newValue)
        {
            // Cold values follow the same range as hot values and raise the same hot boot message
            // text.
            ValidateInitialHotBootValue(newValue);
        }
    }
}
