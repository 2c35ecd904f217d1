/*
 * Holds a reusable template built from a module: cloned input, output and general-output channels
 * plus, for each channel, the module items they depend on. Copy fills it by cloning the module and
 * each channel, grouping each channel's references by runtime type under the channel's ID, and
 * then initializing VariablesLink. GetReferences flattens those groups and the channels' sub-items
 * into lazily built cached lists, and GetItemByID and GetItemsContainsID search that flat list.
 * GetAllReferences walks the dependency graph from a root item, using non-serialized per-call
 * state that Initializer resets, and then prunes propositions and expressions before turning the
 * collected IDs back into items. Images come from a stored bitmap while Version is Old, and from
 * the wizard library's image collection by GUID once it is New.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Enum;
using ObvaRo.Interface;


namespace ObvaRo.Data.Project
{
	/// <summary>
	/// Fields tagged NonSerialized are caches and traversal state, so they are not part of the
	/// serialized form. The getters that replace a null field with a new instance keep callers from
	/// seeing null when a field was never set or was set to null.
	/// </summary>
	[Serializable]
    public class ObjectVirtual : BaseData
    {
		/// <summary>
		/// Decides from the first channel only. GetChannelList lists inputs first, so any object
		/// with at least one input reports true. As a side effect, every channel is marked virtual.
		/// </summary>
		public bool IsInput()
		{
			BaseData Port = this.GetChannelList()[0];
			if (Port is ObvaRo.Data.Project.PhysicalInput)
				return true;

			return false;
		}

        /// <summary>
        /// True only when the first listed channel implements IChannelOutput. Because inputs are
        /// listed first, an object that has both inputs and outputs is reported as an input here.
        /// </summary>
        public bool IsOutput()
        {
            BaseData Port = this.GetChannelList()[0];
            if (Port is ObvaRo.Interface.IChannelOutput)
                return true;

            return false;
        }

        public ObjectVirtual Clone()
		{
			// RefreshID then gives the copy and its referenced items fresh GUIDs, so the copy does
			// not share item IDs with its source.
			ObjectVirtual o = SharedMethods.CloneObject<ObjectVirtual>(this);
			o.RefreshID();

			return o;
		}

		#region Param edge:

		private SystemParameters m_systemParameters = new SystemParameters();
		public SystemParameters SystemParameters
		{
			get
			{
				if (m_systemParameters == null)
					m_systemParameters = new SystemParameters();

				return m_systemParameters;
			}
			set { m_systemParameters = value; }
		}

        /// <summary>
        /// The getter prefers the function of ModuleRef whenever ModuleRef is set. A value assigned
        /// through the setter is only returned while ModuleRef is null.
        /// </summary>
        private EmbeddedFunction m_embeddedFunction = new EmbeddedFunction();
		public EmbeddedFunction EmbeddedFunction
		{
			get 
			{
				if (this.ModuleRef != null)
					return this.ModuleRef.EmbeddedFunction;

				return m_embeddedFunction; 
			}
			set { m_embeddedFunction = value; }
		}

		/// <summary>
		/// Module GUIDs that OnCompareTo compares as part of equality. The list is created on first
		/// read.
		/// </summary>
		private List<Guid> m_onlyForThereModules ;
		public List<Guid> OnlyForThereModules
		{
			get
			{
				if (m_onlyForThereModules == null)
					m_onlyForThereModules = new List<Guid>();
				return m_onlyForThereModules;
			}
			set { m_onlyForThereModules = value; }
		}


        /// <summary>
        /// Copy replaces this with a clone of the source module. OnCompareTo reads EmbeddedFunction
        /// through it on both objects, so both need it set before they are compared.
        /// </summary>
        private Module m_moduleRef = null;

        public Module ModuleRef
        {
            get { return m_moduleRef; }
            set { m_moduleRef = value; }
        }

		/// <summary>
		/// Both IDs at Guid.Empty means the object sits at the root (see OnRoot). Names are
		/// resolved through the wizard library's collections.
		/// </summary>
		private Guid m_idCategory = Guid.Empty;
		public Guid IdCategory
		{
			get { return m_idCategory; }
			set { m_idCategory = value; }
		}

		private Guid m_idSubCategory = Guid.Empty;
		public Guid IdSubCategory
		{
			get { return m_idSubCategory; }
			set { m_idSubCategory = value; }
		}

        bool m_IsVirtual = false;
        public bool IsVirtual
        {
            get { return m_IsVirtual; }
            set { m_IsVirtual = value; }
        }

		eObjectType m_type = eObjectType.Physical;
		public eObjectType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		/// <summary>
		/// Starts as Old and is switched to New by the IdImage setter, never back. It selects which
		/// image source Image, GetImage and CompareImages use.
		/// </summary>
		eObjectVersion m_version = eObjectVersion.Old;
		public eObjectVersion Version
		{
			get { return m_version; }
			set { m_version = value; }
		}

		private Guid m_idImage = Guid.Empty;
		public Guid IdImage
		{
			get { return m_idImage; }
			set
			{
				// Assigning any image ID, even Guid.Empty, moves the object to the GUID-based
				// image scheme.
				m_idImage = value;
				RefreshVersion();
			}
		}

		/// <summary>
		/// Per-channel image IDs keyed by the channel object. GetIdImageChannel falls back to
		/// IdImage when a key is missing.
		/// </summary>
		private Dictionary<object, Guid> m_idImagesChannel = new Dictionary<object, Guid>();
		public Dictionary<object, Guid> IdImagesChannel
		{
			get
			{
				if (m_idImagesChannel == null)
					m_idImagesChannel = new Dictionary<object, Guid>();

				return m_idImagesChannel;
			}
		}

		/// <summary>
		/// A one-way switch from Old to New. Once New, the stored bitmap and the per-channel
		/// bitmaps are no longer read, so they are disposed and cleared. When no bitmap is held,
		/// the per-channel map is left as it is.
		/// </summary>
		void RefreshVersion()
		{
			if (this.Version == eObjectVersion.New)
				return;

			this.Version = eObjectVersion.New;
			if (m_image != null)
			{
				m_image.Dispose();
				m_image = null;
				m_imagesChannel.Clear();
			}
		}

		private TemplateInfo m_info = new TemplateInfo();

		public TemplateInfo Info
		{
			get
			{
				if (m_info == null)
					m_info = new TemplateInfo();
				return m_info;
			}

			set { m_info = value; }
		}

		/// <summary>
		/// Flattened reference lists built by Initializer(ref, bool). A cache is rebuilt only when
		/// it is null or empty, so once filled it is returned unchanged.
		/// </summary>
		[NonSerialized]
		private BaseDataList m_ReferencesAll = null;
		[NonSerialized]
		private BaseDataList m_ReferencesOnlyLink = null;

		/// <summary>
		/// IDs collected by the current GetAllReferences walk. ReferencesAdd also uses it as the
		/// visited set that stops recursion on cycles.
		/// </summary>
		[NonSerialized]
		private List<Guid> m_referencesID = null;


		/// <summary>
		/// Optional channel filter for a walk. In multi mode, commands that do not refer to
		/// m_channelVirtual are skipped. CanUse reads m_channelVirtualID.
		/// </summary>
		[NonSerialized]
		private IChannel m_channelVirtual = null;

		[NonSerialized]
		private Guid m_channelVirtualID = Guid.Empty;

		/// <summary>
		/// Proposition IDs judged shared by PropositionValid. GetAllReferencesShared returns them,
		/// and RefreshExpression treats them as already satisfied.
		/// </summary>
		[NonSerialized]
		private List<Guid> m_referencesSharedID = null;

		/// <summary>
		/// ID of the root item of the current walk. PropositionValid checks propositions against
		/// it.
		/// </summary>
		[NonSerialized]
		private Guid m_idRif = Guid.Empty;

		[NonSerialized]
		private List<Guid> m_idCommandList = null;

		/// <summary>
		/// Maps a command's LoadID to the IDs of commands that CanUse rejected, plus their pattern
		/// and the pattern's sub-IDs. Only the two-parameter GetAllReferences overloads create it
		/// fresh; the three-parameter overload keeps whatever it already holds.
		/// </summary>
		[NonSerialized]
		private Dictionary<Guid, List<Guid>> m_referencesExtra = null;

		#endregion

		System.Drawing.Image m_image = null;
		public System.Drawing.Image Image
		{
			// Old objects return the stored bitmap. New objects look up IdImage in the library and
			// get null if it is absent.
			get 
			{
				if (this.Version == eObjectVersion.Old)
					return m_image;

				return GetImage(this.IdImage);
			}
		}

        PhysicalInputs m_inputs = new PhysicalInputs();
		public PhysicalInputs Inputs
		{
			get { return m_inputs; }
			set { m_inputs = value; }
		}

        PhysicalOutputs m_outputs = new PhysicalOutputs();
		public PhysicalOutputs Outputs
		{
			get { return m_outputs; }
			set { m_outputs = value; }
		}

		GeneralOutputs m_outputsGeneral = new GeneralOutputs();
		public GeneralOutputs OutputsGeneral
		{
			get 
			{
				if (m_outputsGeneral == null)
					m_outputsGeneral = new GeneralOutputs();
				
				return m_outputsGeneral;  
			}
			set { m_outputsGeneral = value; }
		}

		VariablesLink m_variablesLink = new VariablesLink();
		public VariablesLink VariablesLink
		{
			get { return m_variablesLink; }
			set { m_variablesLink = value; }
		}

		/// <summary>
		/// Outer key is a cloned channel's ID; inner key is the exact runtime type of the
		/// referenced items. Copy rebuilds it, and GetReferences flattens it.
		/// </summary>
		Dictionary<Guid, Dictionary<Type, BaseDataList>> m_references = new Dictionary<Guid, Dictionary<Type, BaseDataList>>();
		public Dictionary<Guid, Dictionary<Type, BaseDataList>> References
		{
			get { return m_references; }
			set { m_references = value; }
		}
		
		
		/// <summary>
		/// Per-channel bitmaps for Old objects, read only by GetImageChannel.
		/// </summary>
		[Obsolete]
		Dictionary<object, System.Drawing.Image> m_imagesChannel = new Dictionary<object, System.Drawing.Image>();
		[Obsolete]
		public Dictionary<object, System.Drawing.Image> ImagesChannel
		{
			get 
			{
				if (m_imagesChannel == null)
					m_imagesChannel = new Dictionary<object, System.Drawing.Image>();

				return m_imagesChannel;  
			}
		}

		public void SetIdImageChannel(object key, Guid idImage)
		{
			// Adding the key and then assigning it has the same effect as a plain indexer set: an
			// existing entry is overwritten.
			if (!this.IdImagesChannel.ContainsKey(key))
				this.IdImagesChannel.Add(key, Guid.Empty);

			this.IdImagesChannel[key] = idImage;
		}

		/// <summary>
		/// First tries the key itself through the dictionary's equality. Otherwise it scans the
		/// BaseData keys for one whose CompareTo(key, false) returns 0, so a different instance
		/// with matching content still finds its image. The first such key wins, and IdImage is the
		/// default.
		/// </summary>
		public Guid GetIdImageChannel(object key)
		{
			Guid imageID = this.IdImage;
			if (this.IdImagesChannel.ContainsKey(key))
			{
				imageID = this.IdImagesChannel[key];
			}
			else
			{
				foreach (KeyValuePair<object, Guid> kvp in this.IdImagesChannel)
				{
					if (kvp.Key is BaseData)
					{
						BaseData data = kvp.Key as BaseData;
						if (data.CompareTo(key, false) == 0)
						{
							imageID = kvp.Value;
							break;
						}
					}
				}
			}

			return imageID;
		}

		/// <summary>
		/// Same lookup as GetIdImageChannel, applied to the obsolete bitmap map, with Image as the
		/// default.
		/// </summary>
		public System.Drawing.Image GetImageChannel(object key)
		{
			System.Drawing.Image image = this.Image;
			if (this.ImagesChannel.ContainsKey(key))
			{
				image = this.ImagesChannel[key];
			}
			else
			{
				foreach (KeyValuePair<object, System.Drawing.Image> kvp in this.ImagesChannel)
				{
					if (kvp.Key is BaseData)
					{
						BaseData data = kvp.Key as BaseData;
						if (data.CompareTo(key, false) == 0)
						{
							image = kvp.Value;
							break;
						}
					}
				}
			}

			return image;
		}

		protected override object[] GetArray()
		{
			// Only Desc is exposed. Each call also switches UseToString off.
			object[] result = new object[] {
				Desc, 
			};

			this.UseToString = false;

			return result;
		}

		public static int DelegateSort(ObjectVirtual p1, ObjectVirtual p2)
		{
			// FullPathName looks up category names in the global wizard library on every
			// comparison. Objects whose categories are missing sort by the placeholder text.
			return p1.FullPathName.CompareTo(p2.FullPathName);
		}

		/// <summary>
		/// Replaces ModuleRef, References and VariablesLink, but appends to Inputs, Outputs and
		/// OutputsGeneral without clearing them. References are gathered from the cloned module,
		/// not the original.
		/// </summary>
		public void Copy(Module module, BaseDataList objectList, bool all = false)
		{
			this.ModuleRef = SharedMethods.CloneObject<Module>(module);

			this.References = new Dictionary<Guid, Dictionary<Type, BaseDataList>>();

			this.VariablesLink = new VariablesLink();

			try
			{
				GuidManager guidManager = new GuidManager();
				Dictionary<Type, BaseDataList> listReferences = new Dictionary<Type, BaseDataList>();

				BaseDataList referencesCloned = new BaseDataList();
				foreach (BaseData itemIn in objectList)
				{
					// A fresh GuidManager and type map for each item keep each channel's reference
					// groups independent of the others.
					guidManager = new GuidManager();
					listReferences = new Dictionary<Type, BaseDataList>();

					BaseData itemCloned = SharedMethods.CloneObject<BaseData>(itemIn);
					if (itemCloned is PhysicalInput)
						this.Inputs.Add(itemCloned as PhysicalInput, false);

					if (itemCloned is PhysicalOutput)
						this.Outputs.Add(itemCloned as PhysicalOutput, false);

					if (itemCloned is GeneralOutput)
						this.OutputsGeneral.Add(itemCloned as GeneralOutput, false);

					// The type map is registered before it is filled. UpdateArray then mutates
					// that same instance, so the entry in References ends up complete.
					this.References.Add(itemCloned.ID, listReferences);

					referencesCloned = new BaseDataList();
					this.ModuleRef.GetAllReferences(ref referencesCloned, itemCloned);

					guidManager.AddRange(referencesCloned);

					UpdateArray(ref listReferences, guidManager);

					// When all is set, every temporal condition of the module is folded into each
					// channel's groups. The accumulated GuidManager is re-scanned each time, and
					// UpdateArray's Contains check keeps items from being duplicated.
					if (all)
					{
						foreach (TemporalCondition temporalConditionIn in this.ModuleRef.ServiceVariables.TemporalConditionList)
						{
							referencesCloned = new BaseDataList();
							itemCloned = SharedMethods.CloneObject<BaseData>(temporalConditionIn);
							referencesCloned.Add(itemCloned, false);

							this.ModuleRef.GetAllReferences(ref referencesCloned, itemCloned);

							guidManager.AddRange(referencesCloned);

							UpdateArray(ref listReferences, guidManager);
						}
					}
				}

				// The first input, first output and first general output each initialize
				// VariablesLink, in that order, against the same link-only list. That list is
				// cached here by the first call.
				if (this.Inputs.Count != 0)
					this.VariablesLink.Initialize(this.GetReferences(true), this.Inputs[0]);

				if (this.Outputs.Count != 0)
					this.VariablesLink.Initialize(this.GetReferences(true), this.Outputs[0]);

				if (this.OutputsGeneral.Count != 0)
					this.VariablesLink.Initialize(this.GetReferences(true), this.OutputsGeneral[0]);
			}
			catch (Exception ex)
			{
				// An exception is written to the console and not rethrown, so the object keeps
				// whatever was filled before the failure.
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Skips nulls and every VariableType, Module, IChannel and General item. Items are grouped
		/// by exact runtime type, so a subclass gets its own bucket, and an item already in its
		/// bucket is not added again.
		/// </summary>
		private void UpdateArray(ref Dictionary<Type, BaseDataList> listReferences, GuidManager guidManager)
		{
			BaseData itemManager;
			Type type;
			foreach (KeyValuePair<Guid, BaseData> kvp in guidManager)
			{
				itemManager = kvp.Value;
				if (itemManager == null)
					continue;

				if (itemManager is VariableType)
					continue;

				if (itemManager is Module)
					continue;

				if (itemManager is IChannel)
					continue;

				if (itemManager is General)
					continue;

				type = itemManager.GetType();
				if (!listReferences.ContainsKey(type))
					listReferences.Add(type, new BaseDataList());

				if (!listReferences[type].Contains(itemManager))
					listReferences[type].Add(itemManager, false);
			}

		}

		protected override int OnCompareTo(object obj)
		{
			// Returns only 0 (equal) or -1. It is an equality test, not an ordering, so it cannot
			// sort.
			if (base.OnCompareTo(obj) != 0)
				return -1;

			ObjectVirtual temp = obj as ObjectVirtual;

			if (!SharedMethods.AreListsEquals<Guid>(this.OnlyForThereModules, temp.OnlyForThereModules))
				return -1;

			if (this.Type != temp.Type)
				return -1;

			if (this.Version != temp.Version)
				return -1;

			if (this.IdCategory != temp.IdCategory)
				return -1;

			if (this.IdSubCategory != temp.IdSubCategory)
				return -1;

			if (this.Inputs.CompareTo(temp.Inputs) != 0)
				return -1;

			if (this.Outputs.CompareTo(temp.Outputs) != 0)
				return -1;

			if (this.OutputsGeneral.CompareTo(temp.OutputsGeneral) != 0)
				return -1;

			if (this.Info.CompareTo(temp.Info) != 0)
				return -1;

			if (this.ModuleRef.EmbeddedFunction.CompareTo(temp.ModuleRef.EmbeddedFunction) != 0)
				return -1;

			if (this.VariablesLink.CompareTo(temp.VariablesLink) != 0)
				return -1;

			if (this.CompareReferences(temp) != 0)
				return -1;

			return 0;
		}
		
		/// <summary>
		/// Equal when both maps have the same channel IDs, each with the same type keys and lists
		/// that AreListsEquals accepts. The Count check together with one-way key lookup ensures
		/// the key sets match.
		/// </summary>
		int CompareReferences(ObjectVirtual temp)
		{
			Dictionary<Guid, Dictionary<Type, BaseDataList>> references1 = this.References;
			Dictionary<Guid, Dictionary<Type, BaseDataList>>references2 = temp.References;

			if (references1 == null && references2 == null)
				return 0;

			if(references1 == null || references2 == null)
				return -1;

			if (references1.Count != references2.Count)
				return -1;

			Dictionary<Type, BaseDataList> listReferences1;
			Dictionary<Type, BaseDataList> listReferences2;
			foreach (Guid key in references1.Keys)
			{
				if (!references2.ContainsKey(key))
					return -1;

				listReferences1 = references1[key];
				listReferences2 = references2[key];

				if (listReferences1.Count != listReferences2.Count)
					return -1;

				foreach (Type key2 in listReferences1.Keys)
				{
					if (!listReferences2.ContainsKey(key2))
						return -1;

					if (!SharedMethods.AreListsEquals<BaseData>(listReferences1[key2], listReferences2[key2]))
						return -1;
				}
			}

			return 0;
		}

		int CompareImages(ObjectVirtual temp)
		{
			// An Old receiver reports equal without looking at temp. For example, Old compared
			// with New gives 0, while New compared with Old compares IDs.
			if(this.Version == eObjectVersion.Old)
				return 0;

			if (temp.IdImage != this.IdImage)
				return -1;

			Dictionary<object, Guid> images1 = this.IdImagesChannel;
			Dictionary<object, Guid>images2 = temp.IdImagesChannel;

			if (images1 == null && images2 == null)
				return 0;

			if (images1 == null || images2 == null)
				return -1;

			if (images1.Count != images2.Count)
				return -1;

			Guid image1;
			Guid image2;
			foreach (object key in images1.Keys)
			{
				if (!images2.ContainsKey(key))
					return -1;

				image1 = images1[key];
				image2 = images2[key];
				if (image1 != image2)
					return -1;
			}

			return 0;
		}

		/// <summary>
		/// True when any one collection holds more than one channel. GetAllReferences uses this to
		/// choose between the multi-channel and single-channel walk.
		/// </summary>
		public bool MoreObject()
		{
			if (this.Inputs.Count > 1)
				return true;

			if (this.Outputs.Count > 1)
				return true;

			if (this.OutputsGeneral.Count > 1)
				return true;

			return false;
		}

		/// <summary>
		/// Throws KeyNotFoundException when the channel's ID is not a key in References. The result
		/// is built fresh on each call and is not cached.
		/// </summary>
		public BaseDataList GetReferences(IChannel channelVirtual)
		{
			BaseDataList references = new BaseDataList();

			BaseDataList temp = new BaseDataList();
			foreach (KeyValuePair<Type, BaseDataList> kvp in this.References[channelVirtual.ID])
			{
				foreach (BaseData item in kvp.Value)
				{
					references.Add(item, true);
					references.AddRange(item.GetSubItems(), false);
				}
			}

			return references;
		}

		public BaseDataList GetReferences(bool onlyLink = false)
		{
			if (onlyLink)
				return this.Initializer(ref m_ReferencesOnlyLink, onlyLink);

			return this.Initializer(ref m_ReferencesAll, onlyLink);
		}

		/// <summary>
		/// The link-only list takes just outgoing, incoming-no-data and incoming-data variable
		/// codes, without sub-items or channel sub-items. The full list takes every item with its
		/// sub-items and then adds channel sub-items not already present by ID or by instance. A
		/// full list that ends up empty is rebuilt on every call.
		/// </summary>
		BaseDataList Initializer(ref BaseDataList list, bool onlyLink)
		{
			if (list == null || list.Count == 0)
			{
				list = new BaseDataList();

				BaseDataList temp = new BaseDataList();
				foreach (KeyValuePair<Guid, Dictionary<Type, BaseDataList>> kvp1 in this.References)
				{
					foreach (KeyValuePair<Type, BaseDataList> kvp2 in kvp1.Value)
					{
						foreach (BaseData item in kvp2.Value)
						{
							if (onlyLink)
							{
								if ((item is VariableCodeOutgoing) || (item is VariableCodeIncomingNoData) || (item is VariableCodeIncomingData))
									list.Add(item, false);
							}
							else
							{
								list.Add(item, false);
								list.AddRange(item.GetSubItems(), false);
							}
						}
					}
				}

				if (!onlyLink)
				{
					BaseDataList subReferences;
					foreach (PhysicalInput portIn in this.Inputs)
					{
						subReferences = portIn.GetSubItems();
						foreach (BaseData item in subReferences)
						{
							if (!list.Contains(item.ID) && !list.Contains(item))
								list.Add(item, false);
						}
					}

					foreach (PhysicalOutput portOut in this.Outputs)
					{
						subReferences = portOut.GetSubItems();
						foreach (BaseData item in subReferences)
						{
							// When a channel pattern has the same ID as a pattern already in the
							// list, the channel's pattern takes that pattern's Type, so both
							// copies agree before the duplicate is skipped.
							if (typeof(IPattern).IsAssignableFrom(item.GetType()))
							{
								IPattern pattern = item as IPattern;
								IPattern patternCheck = list.GetElementByID(pattern.ID) as IPattern;
								if (patternCheck != null)
									pattern.Type = patternCheck.Type;
							}

							if (!list.Contains(item.ID) && !list.Contains(item))
								list.Add(item, false);
						}
					}

					foreach (GeneralOutput portOutGeneral in this.OutputsGeneral)
					{
						subReferences = portOutGeneral.GetSubItems();
						foreach (BaseData item in subReferences)
						{
							if (typeof(IPattern).IsAssignableFrom(item.GetType()))
							{
								IPattern pattern = item as IPattern;
								IPattern patternCheck = list.GetElementByID(pattern.ID) as IPattern;
								if (patternCheck != null)
									pattern.Type = patternCheck.Type;
							}

							if (!list.Contains(item.ID) && !list.Contains(item))
								list.Add(item, false);
						}
					}

					return list;
				}
			}

			return list;
		}

		public BaseDataList GetChannelList()
		{
			// Order is inputs, then outputs, then general outputs. GetIndexByChannel,
			// GetChannelByIndex and the first-channel checks all rely on this order. Each channel
			// is marked virtual on every call.
			BaseDataList channelList = new BaseDataList();

			foreach (PhysicalInput input in this.Inputs)
			{
				input.IsVirtual = true;
				channelList.Add(input, false);
			}

			foreach (PhysicalOutput output in this.Outputs)
			{
				output.IsVirtual = true;
				channelList.Add(output, false);
			}

			foreach (GeneralOutput output in this.OutputsGeneral)
			{
				output.IsVirtual = true;
				channelList.Add(output, false);
			}

			return channelList;
		}
		
		/// <summary>
		/// Searches in the same order as GetChannelList. Only the channels scanned before the match
		/// are marked virtual. Returns null when no channel has the ID.
		/// </summary>
		public IChannel GetChannelByID(Guid id)
		{
			foreach (PhysicalInput input in this.Inputs)
			{
				input.IsVirtual = true;
				if (input.ID == id)
					return input;
			}

			foreach (PhysicalOutput output in this.Outputs)
			{
				output.IsVirtual = true;
				if (output.ID == id)
					return output ;
			}

			foreach (GeneralOutput output in this.OutputsGeneral)
			{
				output.IsVirtual = true;
				if (output.ID == id)
					return output;
			}

			return null;
		}
		
		public bool OnRoot()
		{
			return this.IdCategory == Guid.Empty && this.IdSubCategory == Guid.Empty;
		}

		public string GetCategoryName()
		{
			// The placeholder text is returned whenever the ID is not in the collection, including
			// when it is Guid.Empty.
			BaseData category = Global.Instance.WizardLibrary.CategoryCollection.GetElementByID(this.IdCategory);
			if (category == null)
				return "<NO CATEGORY TEXT>";

			return category.Desc;
		}

		public string GetSubCategoryName()
		{
			BaseData subCategory = Global.Instance.WizardLibrary.SubCategoryCollection.GetElementByID(this.IdSubCategory);
			if (subCategory == null)
				return "<NO SUB CATEGORY TEXT>";

			return subCategory.Desc;
		}

		public System.Drawing.Image GetImage(Guid id)
		{
			if (Global.Instance.WizardLibrary.ImageCollection.Contains(id))
				return Global.Instance.WizardLibrary.ImageCollection[id];

			return null;
		}

		/// <summary>
		/// Joins the raw GUIDs, not the names, with a backslash.
		/// </summary>
		public string FullPath
		{
			get
			{
				return string.Format("{0}\\{1}", IdCategory, IdSubCategory);
			}
		}

		public string FullPathName
		{
			get
			{
				return string.Format("{0} - {1} - {2}", this.GetCategoryName(), this.GetSubCategoryName(), this.Desc);
			}
		}

		public string GetName()
		{
			// A set sub-category yields "category\sub-category" even when the category is empty,
			// which gives the category placeholder text. Desc is used only when both IDs are
			// empty.
			if (this.IdSubCategory != Guid.Empty)
				return string.Format("{0}\\{1}", this.GetCategoryName(), this.GetSubCategoryName());

			if (this.IdCategory != Guid.Empty)
				return this.GetCategoryName();

			return this.Desc;
		}

		/// <summary>
		/// Metodo che assegna nuovi guid casuali a tutti gli elementi di riferimento
		/// </summary>
		public void RefreshID()
		{
			// Channel IDs and the outer keys of References keep their old values. Only the items
			// in the full reference list get new IDs.
			this.ID = Guid.NewGuid();
			
			Dictionary<Guid, Guid> dictionaryIDCloned = new Dictionary<Guid, Guid>();
			// The cached full list holds the same instances that References and the channels hold,
			// so changing IDs here changes them everywhere those instances appear.
			BaseDataList temp = this.GetReferences(false);
			foreach (BaseData item in temp)
			{
				if (!dictionaryIDCloned.ContainsKey(item.ID))
				{
					Guid newID = Guid.NewGuid();
					Guid oldID = item.ID;

					item.ID = newID;
					dictionaryIDCloned.Add(oldID, newID);
				}
			}

			foreach (PhysicalInput port in this.Inputs)
				temp.Add(port, false);

			foreach (PhysicalOutput port in this.Outputs)
				temp.Add(port, false);

			foreach (GeneralOutput port in this.OutputsGeneral)
				temp.Add(port, false);

			// Every old-to-new pair is applied to every item and channel, so references held
			// inside them follow the renamed items.
			foreach (KeyValuePair<Guid, Guid> kvp in dictionaryIDCloned)
			{
				foreach (BaseData item in temp)
				{
					item.ReplaceID(kvp.Key, kvp.Value);
				}
			}
		}

		public ePhysicalType GetTypeDriver()
		{
			BaseDataList chennelList = this.GetChannelList();
			IChannel firstChannel = (IChannel)chennelList[0];

			// Physical goes into the bits above the low four, and Code fills the low four. For
			// example, Physical 2 and Code 5 give (2 << 4) | 5 = 37.
			int result = (((int)firstChannel.VariableTypeRef.Physical) << 4) | (firstChannel.VariableTypeRef.Code);
			return (ePhysicalType)result;
		}

		/// <summary>
		/// The index follows GetChannelList's order, so it matches what GetChannelByIndex expects.
		/// </summary>
		public int GetIndexByChannel(BaseData channel)
		{
			BaseDataList channelList = this.GetChannelList();
			return channelList.IndexOf(channel);
		}

		public IChannel GetChannelByIndex(int index)
		{
			BaseDataList channelList = this.GetChannelList();
			// Returns null when the entry at that index is not an IChannel.
			return channelList[index] as IChannel;
		}

		public BaseDataList GetCustomizations()
		{
			BaseDataList listRefGroup = new BaseDataList();

			// The customizations consist only of the estimation-motion items among the full
			// references.
			listRefGroup.AddRange(this.GetEstimationMotionList(), true);

			return listRefGroup;
		}

		public BaseDataList GetEstimationMotionList()
		{
			BaseDataList listRefGroup = new BaseDataList();

			BaseDataList listRefTemp = this.GetReferences(false);
			EstimationMotion estimationMotion;

			foreach (BaseData item in listRefTemp)
			{
				estimationMotion = item as EstimationMotion;
				if (estimationMotion != null)
					listRefGroup.Add(item, false);
			}

			return listRefGroup;
		}

		/// <summary>
		/// Matches the exact runtime type only, not subclasses, and then asks each matching item
		/// whether it holds the ID as a sub-ID.
		/// </summary>
		public bool Contains(Type type, Guid id)
		{
			BaseDataList listRef = this.GetReferences(false);
			foreach (BaseData item in listRef)
			{
				if (item.GetType() != type)
					continue;

				if (item.ContainsSubID(id))
					return true;
			}

			return false;
		}

		public System.Drawing.Image GetImage(IBaseData item)
		{
			// Old objects use the per-channel bitmap with Image as the fallback. New objects
			// resolve the per-channel image ID with IdImage as the fallback, then look it up in
			// the library.
			if (this.Version == eObjectVersion.Old)
				return GetImageChannel(item);

			Guid imageID = GetIdImageChannel(item);
			return GetImage(imageID);
		}

		/// <summary>
		/// Returns the first match in dictionary enumeration order. The is test also accepts
		/// subclasses of T.
		/// </summary>
		public T GetReference<T>() where T : BaseData
		{
			foreach (KeyValuePair<Guid, Dictionary<Type, BaseDataList>> kvp1 in this.References)
			{
				foreach (KeyValuePair<Type, BaseDataList> kvp2 in kvp1.Value)
				{
					foreach (BaseData item in kvp2.Value)
					{
						if (item is T)
							return (T)item;
					}
				}
			}

			return null;
		}

		public void Fix()
		{
		}

		/// <summary>
		/// Recupera il primo riferimento ad un patter a seconda del tipo e del id 
		/// </summary>
		/// <param name="id"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public IPattern GetPattern(Guid id, ePatternType type)
		{
			// Only non-empty physical outputs are searched. An exception during the search ends it
			// and yields null.
			BaseDataList list;
			try
			{
				foreach (PhysicalOutput portOut in this.Outputs)
				{
					if (!portOut.IsEmpty())
					{
						list = portOut.GetPatternList();
						foreach (BaseData item in list)
						{
							if ((item.ID == id) && (item is IPattern) && (((IPattern)item).Type == type))
								return (IPattern)item;
						}
					}
				}
			}
			catch
			{ }

			return null;
		}

		/// <summary>
		/// Clears the visited, shared and command sets, the root ID and the channel filter.
		/// m_referencesExtra and m_channelVirtualID are left to the caller.
		/// </summary>
		private void Initializer()
		{
			ReferencesReset();
			ReferencesSharedReset();
			CommandReset();

			this.m_idRif = Guid.Empty;
			m_channelVirtual = null;
		}

		private void GuidReset(ref List<Guid> list)
		{
			list = new List<Guid>();
		}

		/// <summary>
		/// Returns false for an ID that is already present, which callers treat as already visited.
		/// </summary>
		private bool GuidAdd(ref List<Guid> list, Guid id)
		{
			if (GuidContains(list, id))
				return false;

			list.Add(id);
			return true;
		}

		private bool GuidContains(List<Guid> list, Guid id)
		{
			return list.Contains(id);
		}

		private void ReferencesReset()
		{
			GuidReset(ref m_referencesID);
		}

		private bool ReferencesAdd(Guid id)
		{
			return GuidAdd(ref m_referencesID, id);
		}

		private bool ReferencesContains(Guid id)
		{
			return GuidContains(m_referencesID, id);
		}

		private void ReferencesSharedReset()
		{
			GuidReset(ref m_referencesSharedID);
		}

		private bool ReferencesSharedAdd(Guid id)
		{
			return GuidAdd(ref m_referencesSharedID, id);
		}

		private void CommandReset()
		{
			GuidReset(ref m_idCommandList);
		}

		private bool CommandAdd(Guid id)
		{
			return GuidAdd(ref m_idCommandList, id);
		}

		public Dictionary<Guid, List<Guid>> GetAllReferencesExtra()
		{
			// Returns the live dictionary from the last two-parameter GetAllReferences call. It is
			// null before any such call.
			return this.m_referencesExtra;
		}

		private void ReferencesExtraAdd(Guid idLoad, params Guid[] listID)
		{
			// Duplicate IDs under one LoadID are added only once.
			if (!m_referencesExtra.ContainsKey(idLoad))
				m_referencesExtra.Add(idLoad, new List<Guid>());

			foreach (Guid id in listID)
			{
				if (!m_referencesExtra[idLoad].Contains(id))
					m_referencesExtra[idLoad].Add(id);
			}
		}

		public BaseDataList GetAllReferences(BaseData value, Guid idPortV)
		{
			this.m_referencesExtra = new Dictionary<Guid, List<Guid>>();

			return GetAllReferences(value, idPortV, null);
		}


		public BaseDataList GetAllReferences(BaseData value, IChannel channelV)
		{
			this.m_referencesExtra = new Dictionary<Guid, List<Guid>>();

			return GetAllReferences(value, Guid.Empty, channelV);
		}

		/// <summary>
		/// Starts from the items that contain the root ID, so the root itself is not collected.
		/// LedPattern and LedOnOffPattern seeds are recorded but not expanded. Each other seed is
		/// walked in multi or single mode according to MoreObject. Propositions and expressions are
		/// then pruned, and the surviving IDs are resolved to items.
		/// </summary>
		public BaseDataList GetAllReferences(BaseData value, Guid idPortV, IChannel channelV)
		{
			this.Initializer();

			this.m_channelVirtualID = idPortV;
			this.m_channelVirtual = channelV;
			this.m_idRif = value.ID;

			BaseDataList list = new BaseDataList();

			GetItemsContainsID(ref list, value.ID);
			
			foreach (BaseData item in list)
			{

				if (!ReferencesAdd(item.ID))
					continue;

				if ((item is LedPattern) || (item is LedOnOffPattern))
				{
				}
				else
				{
					if (this.MoreObject())
						GetAllReferencesMultiID(item.ID);
					else
						GetAllReferencesSingleID(item.ID);
				}
			}


			RefreshReferencesProposition(ref m_referencesID, value);

			RefreshReferencesExpression(ref m_referencesID, value);

			return GetAllReferences(m_referencesID);
		}

		public BaseDataList GetAllReferencesShared()
		{
			// Reflects the most recent walk. The list is null before any walk.
			return GetAllReferences(m_referencesSharedID);
		}

		/// <summary>
		/// Resolves each ID with a linear scan of the full reference list. IDs with no item are
		/// dropped, and repeated IDs yield one item.
		/// </summary>
		private BaseDataList GetAllReferences(List<Guid> listID)
		{
			BaseDataList referenced = new BaseDataList();

			foreach (Guid idItem in listID)
			{
				if (referenced.Contains(idItem))
					continue;

				BaseData item = GetItemByID(idItem);
				if (item != null)
					referenced.Add(item, false);
			}


			return referenced;
		}

		/// <summary>
		/// Walks upward through the items that contain the given ID. A Command branches to its
		/// pattern, and an Expression also walks its operands. ReferencesAdd stops a revisit.
		/// </summary>
		private void GetAllReferencesSingleID(Guid id)
		{
			BaseDataList list = new BaseDataList();

			BaseData item = GetItemByID(id);
			if (item == null)
				return;

			GetItemsContainsID(ref list, id);

			foreach (BaseData item1 in list)
			{
				if (!ReferencesAdd(item1.ID))
					continue;

				if (item1 is Command)
					GetAllCommandReferencesID(item1.ID);
				else if (item1 is Expression)
					GetAllExpressionSingle(item1);
				else
					GetAllReferencesSingleID(item1.ID);
			}
		}

		private void GetAllReferencesMultiID(Guid id)
		{
			BaseDataList list = new BaseDataList();

			BaseData item = GetItemByID(id);
			if (item == null)
				return;

			GetItemsContainsID(ref list, id);

			foreach (BaseData item1 in list)
			{
				// A proposition is not marked visited here, because PropositionValid may file it
				// as shared instead.
				if (ReferencesContains(item1.ID))
					continue;

				if (item1 is Proposition)
				{
					GetPropositionMulti(item1);
				}
				else if (item1 is Command)
				{
					// With a channel filter set, only commands that refer to that channel are
					// followed.
					if ((m_channelVirtual != null) && (!item1.ContainsSubID(m_channelVirtual.ID)))
						continue;

					if (!ReferencesAdd(item1.ID))
						continue;

					GetAllCommandReferencesID(item1.ID);
				}
				else
				{
					ReferencesAdd(item1.ID);

					if (item1 is Expression)
						GetAllExpressionMulti(item1);
					else
						GetAllReferencesMultiID(item1.ID);
				}
			}
		}

		/// <summary>
		/// Besides the items that contain the expression, every operand that is not yet referenced
		/// is added and walked, recursing into nested expressions.
		/// </summary>
		private void GetAllExpressionSingle(BaseData item)
		{
			GetAllReferencesSingleID(item.ID);

			List<Guid> list = item.GetListSubID();

			foreach (Guid idSubItem in list)
			{
				if (ReferencesContains(idSubItem))
					continue;

				BaseData subItem = GetItemByID(idSubItem);
				if (subItem == null)
					continue;

				ReferencesAdd(idSubItem);
				GetAllReferencesSingleID(idSubItem);

				if (subItem is Expression)
					GetAllExpressionSingle(subItem);
			}
		}

		private void GetAllExpressionMulti(BaseData item)
		{
			GetAllReferencesMultiID(item.ID);

			List<Guid> list = item.GetListSubID();

			foreach (Guid idSubItem in list)
			{
				if (ReferencesContains(idSubItem))
					continue;

				BaseData subItem = GetItemByID(idSubItem);

				// Proposition
				if (subItem is Proposition)
				{

					GetPropositionMulti(subItem);
				}
				else if (subItem != null)
				{
					if (ReferencesAdd(idSubItem))
						GetAllReferencesMultiID(idSubItem);

					if (subItem is Expression)
						GetAllExpressionMulti(subItem);
				}
			}
		}

		private void GetPropositionMulti(BaseData item)
		{
			bool shared = false;
			if (PropositionValid(item, this.m_idRif, out shared))
			{
				if (shared)
					ReferencesSharedAdd(item.ID);
				else
					ReferencesAdd(item.ID);
			}
		}

		/// <summary>
		/// Not shared when the proposition refers to the root directly. It is rejected when any of
		/// its sub-items is an incoming-data variable code; otherwise it is accepted as shared. For
		/// example, a proposition on a timer and an outgoing code, without the root, ends up in the
		/// shared list.
		/// </summary>
		private bool PropositionValid(BaseData item, Guid idRif, out bool shared)
		{
			shared = false;

			List<Guid> list = item.GetListSubID();

			if (list.Contains(idRif))
				return true;

			BaseDataList referenced = GetAllReferences(list);
			foreach (BaseData varible in referenced)
			{
				if (varible is VariableCodeIncomingData)
					return false;
			}

			shared = true;
			return true;
		}

		private void GetAllCommandReferencesID(Guid id)
		{
			BaseDataList list = new BaseDataList();

			BaseData command = GetItemByID(id);
			Command commandRef = command as Command;

			if (commandRef == null)
				return;

			// Each command is processed once per walk.
			if (!CommandAdd(id))
				return;

			// A command that CanUse rejects is still walked. It is also recorded, with its pattern
			// and the pattern's sub-IDs, under its LoadID.
			if (!CanUse(command))
			{
				ReferencesExtraAdd(commandRef.LoadID, id);
				ReferencesExtraAdd(commandRef.LoadID, commandRef.PatternID);
				command = GetItemByID(commandRef.PatternID);
				ReferencesExtraAdd(commandRef.LoadID, command.GetListSubID().ToArray());
			}

			// The pattern and its LED pattern IDs are followed only the first time the pattern is
			// seen.
			if (!ReferencesAdd(commandRef.PatternID))
				return;

			command = GetItemByID(commandRef.PatternID);

			List<Guid> idLedPatternList = (command as BaseData).GetListSubID();

			foreach (Guid idLedPattern in idLedPatternList)
				ReferencesAdd(idLedPattern);
		}

		/// <summary>
		/// Removes each proposition that does not contain the root but depends on an incoming-data
		/// variable code, along with everything that contains it, transitively.
		/// </summary>
		private void RefreshReferencesProposition(ref List<Guid> list, BaseData value)
		{
			BaseDataList listRef = GetAllReferences(list);

			foreach (BaseData item in listRef)
			{
				if ((!(item is Proposition)) || (item.ContainsSubID(value.ID)))
					continue;

				List<Guid> listSubID = item.GetListSubID();
				BaseDataList listSubRef = GetAllReferences(listSubID);

				foreach (BaseData subItem in listSubRef)
				{
					if (subItem is VariableCodeIncomingData)
					{
						list.Remove(item.ID);
						RemoveNonUsed(ref list, item.ID);
					}
				}
			}
		}

		private void RefreshReferencesExpression(ref List<Guid> list, BaseData value)
		{
			BaseDataList listRef = GetAllReferences(list);

			Expression expression;
			foreach (BaseData item in listRef)
			{
				if (!(item is Expression))
					continue;

				expression = item as Expression;

				// Every expression in the current references is checked against the root.
				RefreshExpression(ref list, expression, value);
			}
		}

		private void RefreshExpression(ref List<Guid> list, Expression item, BaseData value)
		{
			List<Guid> subRef = item.GetListSubID();
			BaseDataList listSubRef = GetAllReferences(subRef);

			Guid idItem;
			List<Guid> listSubSubRef;
			bool contain;

			foreach (BaseData subItem in listSubRef)
			{
				// When an operand is itself an expression, processing descends into it, and this
				// expression's remaining operands are not examined.
				if (subItem is Expression)
				{
					RefreshExpression(ref list, subItem as Expression, value);
					return;
				}


				idItem = subItem.ID;
				listSubSubRef = subItem.GetListSubID();
				contain = true;
				foreach (Guid idSub in listSubSubRef)
				{
					// An expression is kept only while everything each operand refers to is already
					// referenced, shared, or the root item itself.
					if (!((list.Contains(idSub)) || (m_referencesSharedID.Contains(idSub)) || (value.ID == idSub)))
					{
						contain = false;
						break;
					}
				}


				// Dropping the expression also drops every item that contains it, through
				// RemoveNonUsed.
				if (!contain)
				{
					list.Remove(item.ID);
					RemoveNonUsed(ref list, item.ID);
				}
			}
		}

		/// <summary>
		/// Each removal recurses into the items that contained the removed item. Every step
		/// re-resolves the whole ID list.
		/// </summary>
		private void RemoveNonUsed(ref List<Guid> referencesID, Guid idRef)
		{
			BaseDataList temp = GetAllReferences(referencesID);
			
			foreach (BaseData item in temp)
			{
				if (item.ContainsSubID(idRef))
				{
					referencesID.Remove(item.ID);
					RemoveNonUsed(ref referencesID, item.ID);
				}
			}
		}

		private bool CanUse(BaseData item)
		{
			// With no channel ID set, every command is usable. Non-commands are always usable.
			if (this.m_channelVirtualID == Guid.Empty)
				return true;

			if (!(item is Command))
				return true;

			return item.ContainsSubID(m_channelVirtualID);
		}

		/// <summary>
		/// Searches only the full cached reference list, so channels themselves are not found, only
		/// their sub-items. The first match wins.
		/// </summary>
		public override BaseData GetItemByID(Guid id)
		{
			BaseDataList references = GetReferences(false);

			foreach (BaseData item in references)
			{
				if (item.ID == id)
					return item;
			}

			return null;
		}

		/// <summary>
		/// Appends to listRef the items that contain the ID and are not already in it by ID, then
		/// returns that same list. An exception from one item skips just that item.
		/// </summary>
		public override BaseDataList GetItemsContainsID(ref BaseDataList listRef, Guid id)
		{
			BaseDataList references = GetReferences(false);

			foreach (BaseData item in references)
			{
				try
				{
					if (!item.ContainsSubID(id))
						continue;

					if (listRef.Contains(item.ID))
						continue;

					listRef.Add(item, false);
				}
				catch (Exception)
				{
				}
			}

			return listRef;
		}

		public enum eType
		{
			None = 0,
			Variator = 1,
			Input_Generic = 2,
			Relay = 3,
			Shade = 4,
			Dimmer = 5,
			RGB = 6,
			LedOnOff = 7,
			Presence = 8,
			Alarm = 9,
			Led = 10,
			Led_like_Relay = 11,
			DoorLock = 12,
			Input_Double = 13,
		}
	}
}
