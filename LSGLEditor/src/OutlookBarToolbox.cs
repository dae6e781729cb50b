/*
 * Toolbox is an OutlookBar that shows element templates as image buttons grouped into categories.
 * A static table maps each template GUID to a category name and an image, both taken from
 * resources. LoadTemplates first creates one category for each distinct name, then fetches each
 * table template from the building blocks and adds a button for it. It records each button with
 * its template, so GetElementTemplateFromItem can map a clicked button back to its template. All
 * lookups are linear scans of the table or of that list.
 */
namespace LSGLEditor
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;
	using System.Xml;
	using OutlookBar;
	using LSGLLogicInterfaces;

	public class Toolbox : global::OutlookBar.OutlookBar
	{

		/// <summary>
		/// One table row: the GUID is parsed from its string form, and the category text and the
		/// image are resolved by resource key when the row is built.
		/// </summary>
		private class TemplateToCategory
		{
      private static ResourceManager _resources = new ResourceManager(typeof(TemplateToCategory));

			private Guid _templateID;
			/// <summary>
			/// Pixels of this teal colour become transparent in each loaded image.
			/// </summary>
			private Color _colTransparency = Color.FromArgb(0,128,128);
			private string _categoryname = "<unknown>";
			private Image _image = null;


			public TemplateToCategory(string templateID,string categoryname,string imagename)
			{
				// XmlConvert.ToGuid throws on a malformed string; because the rows live in a
				// static array, such a failure would surface as a type initialization error for
				// Toolbox.
				_templateID = XmlConvert.ToGuid(templateID);
				_categoryname = _resources.GetString(categoryname);

        _image = (Image) _resources.GetObject(imagename);
				if(_image != null)
				{
					// The cast assumes the resource object is a Bitmap; any other Image subtype
					// would throw InvalidCastException here.
					Bitmap bmp = (Bitmap)_image;
					bmp.MakeTransparent(_colTransparency);
				}
			}


			public Image Image
			{
				get
				{
					return _image;
				}
			}

			public string CategoryName
			{
				get
				{
					return _categoryname;
				}
			}

			public Guid TemplateID
			{
				get
				{
					return _templateID;
				}
			}


		}

		private class ButtonToTemplate
		{
			private OutlookBarCategoryItem _button = null;
			private IElementTemplate _template = null;

			public ButtonToTemplate(OutlookBarCategoryItem button,IElementTemplate template)
			{
				_button = button;
				_template = template;
			}

			public OutlookBarCategoryItem Button
			{
				get
				{
					return _button;
				}
			}

			public IElementTemplate Template
			{
				get
				{
					return _template;
				}
			}

		}

		~Toolbox()
		{
			base.Categories.Clear();
		}


    /// <summary>
    /// Category name returned by GetCatgoryForTemplate when a GUID matches no table row.
    /// </summary>
    private string s_userDefinedCategory = "User defined";
    /// <summary>
    /// Array order decides the order in which categories are created and the order of buttons
    /// within a category.
    /// </summary>
    private static TemplateToCategory[] arr = 
		{
      new TemplateToCategory("B97AB4AB-0779-45f2-89D2-8588C0C54049","Components","OrImage"),
      new TemplateToCategory("A9B9A3E6-E22E-4c9c-8827-407E7B06C105","Components","AndImage"),
      new TemplateToCategory("4FCF150F-6EFB-437b-8012-3452AE82BC5A","Components","XorImage"),
      new TemplateToCategory("0C870222-47A8-4617-AF7D-6BCA3F1C9A90","Components","GateImage"),
      new TemplateToCategory("FB6DF84B-8199-429b-B663-F479198B5C03","Components","TimerImage"),
      new TemplateToCategory("A9AB0519-3607-4859-BCCF-A025BD75B974","Components","StaircaseImage"),
      new TemplateToCategory("37CCF0F6-0578-4b0e-9167-806982F31268","Components","InputImage"),
      new TemplateToCategory("79800793-9AF5-4edc-B080-637006F031BC","Components","OutputImage"),
      new TemplateToCategory("F30B6EFC-6CEA-4e30-89A7-67D052257614","Components","WorksheetImage")
    };


		public Toolbox()
		{
			// Exceptions from InitializeComponent are shown in a message box instead of
			// propagating out of the constructor.
			try 
			{
				InitializeComponent();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		public void LoadTemplates(IBuildingBlocks buildingblocks)
		{
			base.Categories.Clear();
			IElementTemplate template;

			// Zuerst solange schleifen bis alle Kategorien des Arrays im Outlookfenster erzeigt sind
			bool bFound = false;
			OutlookBarCategory newcategory;
			// First pass: a category is created only if none with the same text exists yet, so
			// rows sharing the key "Components" produce a single category.
			foreach(TemplateToCategory ttc in arr)
			{
				bFound = false;
				foreach(OutlookBarCategory category in base.Categories)
				{
					if(category.Text == ttc.CategoryName)
					{
						bFound = true;
						break;
					}
				}
				if(!bFound)
				{
					// Kategorie wurde noch nicht erzeugt, deshalb jetzt erzeugen
					newcategory = new OutlookBarCategory(ttc.CategoryName,null);
					// !!!!!! jetzt sündigen wir ein bi6chen, da die Klasse die ToolboxCategory nicht vernünftig abbildet ;-(
					newcategory.CategoryLayoutType = CategoryLayoutTypes.TextRight;
					newcategory.BackColor = SystemColors.ControlLight;
					newcategory.CategoryHighlightType = CategoryHighlightTypes.ImageAndText;
					base.AddCategory(newcategory);
				}
			}

			// Second pass: the category is looked up by the id the returned template reports. If
			// that id matched no row, the result would be the user-defined name, which has no
			// category here, so no button would be added.
			foreach(TemplateToCategory ttc in arr)
			{
				template = buildingblocks.GetTemplate(ttc.TemplateID);
				string category = GetCatgoryForTemplate(template.GetId());
				AddTemplateToCategory(template,category);
			}
		}

		private void AddTemplateToCategory(IElementTemplate template,string category)
		{
			foreach(OutlookBarCategory categ in base.Categories)				
			{
				if(categ.Text == category)
				{
					// The button has empty text and shows only the table image;
					// GetImageForTemplate returns null for an unknown id.
					OutlookBarCategoryItem button = new OutlookBarCategoryItem("",GetImageForTemplate(template.GetId()));
					categ.AddItem(button);
					// Mapping von Button zu Templates speichern !!!
					_mapButtonToTemplate.Add(new ButtonToTemplate(button,template));
				}
			}
		}

		private bool HasCategoryForTemplate(Guid templateID)
		{
			foreach(TemplateToCategory ttc in arr)
			{
				if(ttc.TemplateID == templateID)
				{
					return true;
				}
			}
			return false;
		}

		private string GetCatgoryForTemplate(Guid templateID)
		{
			foreach(TemplateToCategory ttc in arr)
			{
				if(ttc.TemplateID == templateID)
				{
					return ttc.CategoryName;
				}
			}
			return s_userDefinedCategory;
		}

		private Image GetImageForTemplate(Guid templateID)
		{
			foreach(TemplateToCategory ttc in arr)
			{
				if(ttc.TemplateID == templateID)
				{
					return ttc.Image;
				}
			}
			return null;
		}

		/// <summary>
		/// Buttons are matched by reference, so only items created by AddTemplateToCategory are
		/// found; any other button yields null.
		/// </summary>
		public IElementTemplate GetElementTemplateFromItem(OutlookBarCategoryItem button)
		{
			// gibt dass Template einen Buttons in der Toolbox zurück
			foreach(ButtonToTemplate btot in _mapButtonToTemplate)
			{
				if(btot.Button == button)
				{
					return btot.Template;
				}
			}
			return null;
		}

    /// <summary>
    /// One entry is appended per button added, in the order the buttons are created.
    /// </summary>
    private ArrayList _mapButtonToTemplate = new ArrayList();
    private void InitializeComponent()
    {
    }

		/// <summary>
		/// ImageList of the Toolbox
		/// </summary>
		public ImageList ImageList
		{
			get 
			{
				return _imageList; 
			}
			set
			{
				_imageList = value;
			}
		}

		#region Membervariablen

    private ImageList _imageList;

		#endregion
    
	}
}
