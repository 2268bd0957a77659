/*
 * Creates, registers and tracks view mediators and keeps a parent-child tree of them for closing.
 * A mediator's name is its type name, followed by "@" and the asset path when one is given. That
 * name is its key in the facade, in the stage list and in the tree. Open creates or reuses a
 * mediator, attaches a handler that shows it on "OnInit", optionally links it under a parent, and
 * initializes it. Close unlinks the mediator, closes its children first, and then closes or hides
 * it.
 */
using System;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace TordeZo
{
    public class StageManager : Manager<StageManager>, IManager
    {
        /// <summary>
        /// Names of every mediator created here; Close leaves names in place, and only
        /// DestroyMediator removes them.
        /// </summary>
        private List<string>                     _stageList  = new List<string>();
        /// <summary>
        /// Maps each parent name to its child names; a child appears under at most one parent,
        /// mirroring _parentMap.
        /// </summary>
        private Dictionary<string, List<string>> _childList  = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps each child name to its parent name, the reverse of _childList.
        /// </summary>
        private Dictionary<string, string>       _parentMap  = new Dictionary<string, string>();

        public StageManager() : base()
        {
        }

        /// <summary>
        /// Returns the name to pass to Close. Open&lt;MainView&gt;() names the mediator "MainView"
        /// and takes the asset path from the type, while Open&lt;MainView&gt;("ui/a") names it
        /// "MainView@ui/a", so the two are separate mediators.
        /// </summary>
        public string Open<T>(string assetPath = null, Action callback = null, string parent = null) where T:ViewMediator
        {
            T vm = CreateMediator<T>(assetPath);

            // Clears listeners left from an earlier open of a reused mediator, so old callbacks do
            // not fire again.
            vm.RemoveAllListeners();
            vm.AddListener("OnInit", OnOpenDelegate);

            if (callback != null)
            {
                vm.AddListener("OnInit", delegate(IEvent obj)
                {
                    callback();
                });
            }

            if (!string.IsNullOrEmpty(parent))
            {
                AddChild(parent, vm.MediatorName);                
            }
            vm.Initialize();

            return vm.MediatorName;
        }

        public T CreateMediator<T>(string assetPath=null, GameObject viewComponent=null) where T:ViewMediator
        {
            var type = typeof(T);
            // The name is built before the default path is filled in, so a mediator created
            // without an asset path is named by its type alone.
            string mediatorName = MakeMediatorName(type.Name, assetPath);
            if (string.IsNullOrEmpty(assetPath))
            {
                assetPath = GetAssetPath(type);
            }

            T mediator = (T)RetriveMediator(mediatorName);
            if (mediator == null)
            {
                // The type needs a constructor taking (string, GameObject) or (string, string) to
                // match these arguments, or CreateInstance throws.
                object[] args = viewComponent!=null?new object[]{mediatorName, viewComponent} : new object[]{mediatorName, assetPath};
                mediator = (T)Activator.CreateInstance(type, args);
                if (!_stageList.Contains(mediatorName))
                {
                    _stageList.Add(mediatorName);
                }
            }
            else if (viewComponent != null)
            {
                mediator.ViewObject = viewComponent;
            }
            // Registration runs on every call, including for a reused mediator.
            facade.RegisterMediator(mediator);            
            
            return mediator;
        }

        /// <summary>
        /// Unlike Open, no show handler is attached and no parent is linked, so setting the view
        /// state is left to the caller or the mediator.
        /// </summary>
        public string BindMediator<T>(GameObject viewComponent, string assetPath =null, Action callback=null) where T:ViewMediator
        {
            T vm = CreateMediator<T>(assetPath, viewComponent);

            vm.RemoveAllListeners();

            if (callback != null)
            {
                vm.AddListener("OnInit", delegate(IEvent obj) 
                { 
                    callback();
                });
            }

            vm.Initialize();
            return vm.MediatorName;
        }

        /// <summary>
        /// Shows the mediator once and then removes itself, so a later "OnInit" does not show it
        /// again.
        /// </summary>
        private static void OnOpenDelegate(IEvent evt)
        {
            IViewMediator mediator = evt.Target as IViewMediator;
            if (mediator == null)
            {
                return;
            }
            mediator.SetState(ViewState.Show);
            mediator.RemoveListener("OnInit", OnOpenDelegate);
        }

        /// <summary>
        /// When assetPath is given, mediatorName is treated as a type name and combined with it, as
        /// in MakeMediatorName.
        /// </summary>
        public void Close(string mediatorName, bool destroy = true, string assetPath=null)
        {
            IViewMediator mediator = GetMediator(mediatorName, assetPath);
            if(mediator == null) return;
            RemoveFromParent(mediator.MediatorName);
            // Children are closed before the parent's state changes, and always with destroy left
            // at true, even when the parent is only hidden.
            CloseChilds(mediator.MediatorName);
            mediator.SetState(destroy? ViewState.Close : ViewState.Hide);
        }

        /// <summary>
        /// Walks the list backwards; Close does not remove names, so a mediator that was closed but
        /// not destroyed is visited again by the next CloseAll.
        /// </summary>
        public void CloseAll (bool destroy = true)
        {
            for (int i = _stageList.Count-1; i >= 0; --i)
            {
                Close(_stageList[i], destroy);
            }
        }

        public void DestroyMediator (string mediatorName, string assetPath=null)
        {
            var key = MakeMediatorName(mediatorName, assetPath);
            facade.RemoveMediator(key);
            if (_stageList.Contains(key))
            {
                _stageList.Remove(key);
            }
        }

        private void AddChild (string parent, string child)
        {
            if (!_childList.ContainsKey(parent))
            {
                _childList.Add(parent, new List<string>());
            }

            // The child is first unlinked from any former parent, so the _parentMap.Add below
            // never meets an existing key.
            if (!_childList[parent].Contains(child))
            {
                RemoveFromParent(child);

                _childList[parent].Add(child);
                _parentMap.Add(child, parent);
            }
        }

        private void RemoveFromParent(string child)
        {
            string parent = null;
            if (_parentMap.ContainsKey(child))
            {
                parent = _parentMap[child];
                _parentMap.Remove(child);
            }

            if (!string.IsNullOrEmpty(parent))
            {
                if (_childList.ContainsKey(parent) && _childList[parent].Contains(child))
                {
                    _childList[parent].Remove(child);
                }
            }
        }

        public int CountChilds(string parent)
        {
            return _childList.ContainsKey(parent)? _childList[parent].Count : 0;
        }

        /// <summary>
        /// Returns the live list, so changes made by the caller alter the tree; an unknown parent
        /// gets a new empty list.
        /// </summary>
        public List<string> GetChilds (string parent)
        {
            return _childList.ContainsKey(parent)? _childList[parent] : new List<string>();
        }

        public void CloseChilds(string parent)
        {
            if (!_childList.ContainsKey(parent))
            {
                return;
            }
            // Iterates backwards because each Close removes that child from this same list through
            // RemoveFromParent.
            for (int i = _childList[parent].Count - 1; i >= 0; --i)
            {
                Close(_childList[parent][i]);
            }

            _childList.Remove(parent);
        }

        public IViewMediator GetMediator (string mediatorName, string assetPath = null)
        {
            var key = MakeMediatorName(mediatorName, assetPath);
            return RetriveMediator(key);
        }

        private IViewMediator RetriveMediator(string mediatorName)
        {
            return (IViewMediator)facade.RetrieveMediator(mediatorName);
        }

        public static string MakeMediatorName (string typeName, string assetPath= null)
        {
            StringBuilder strBuilder = Singleton<StringBuilderPool>.Instance.Create();
            strBuilder.Append(typeName);
            if (!string.IsNullOrEmpty(assetPath))
            {
                strBuilder.Append('@').Append(assetPath);
            }
            string result = strBuilder.ToString();
            Singleton<StringBuilderPool>.Instance.Store(strBuilder);

            return result;
        }

        /// <summary>
        /// The type must declare a public constant field named ViewComponentAsset. Without it,
        /// GetField returns null and the next line throws NullReferenceException, and
        /// GetRawConstantValue works only on a literal field.
        /// </summary>
        private static string GetAssetPath(Type type)
        {
            FieldInfo assetField = type.GetField("ViewComponentAsset");
            string assetPath = assetField.GetRawConstantValue().ToString();
            return assetPath;
        }
    }
}
