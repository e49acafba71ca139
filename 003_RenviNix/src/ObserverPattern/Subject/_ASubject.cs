/*
 * Keeps observers in a dictionary keyed by each observer's runtime type name without namespace, so
 * at most one observer per type name can be registered. addObserver creates the dictionary on
 * first use, notify calls doMyRole on every registered observer with the given subject, and
 * getObserver looks one up by type name.
 */
using System;
using System.Collections.Generic;
using RenviNix;
using RenviNix.ObserverPattern.Observer;

namespace RenviNix.ObserverPattern.Subject
{
    public abstract class _ASubject
    {
        /// <summary>
        /// Null until the first addObserver call; getObserver reads Count directly, so calling it
        /// before any add throws NullReferenceException from the runtime rather than the explicit
        /// throw.
        /// </summary>
        private Dictionary<string, _IObserver> observerDictionary;
        /// <summary>
        /// _ASubjectの役割（やるべき事）を定義します。
        /// </summary>
        public abstract void doMyRole();
        /// <summary>
        /// Subject保持しているObserver
        /// </summary>
        /// <param name="observerClassName">Observerクラスのclass name（ClassName.getClassName()）</param>
        public _IObserver getObserver(string observerClassName)
        {
            if (!(observerDictionary.Count > 0))
            {
                throw new NullReferenceException();
            }
            _IObserver result = null;
            // Compares keys with ordinal string Equals; since keys are unique, at most one entry
            // matches.
            foreach(KeyValuePair<string,_IObserver> _item in observerDictionary)
            {
                if (_item.Key.Equals(observerClassName))
                {
                    result = _item.Value;
                }
            }
            if (result == null)
            {
                // A name that matches no entry is reported with the same exception as an empty
                // registry.
                throw new NullReferenceException();
            }
            return result;
        }
        /// <summary>
        /// Observerを追加します。
        /// </summary>
        public void addObserver(_IObserver observer)
        {
            try
            {
                if (observerDictionary == null)
                {
                    observerDictionary = new Dictionary<string, _IObserver>();
                }
                // Dictionary.Add throws ArgumentException when an observer of the same type name
                // is already registered; the exception is written to the console and rethrown.
                observerDictionary.Add(observer.GetType().Name, observer);
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 指定したObserverを登録から削除します。
        /// </summary>
        public void removeObserver(_IObserver observer)
        {
            // Removal goes by type name, so it drops whichever instance of that type is
            // registered, not necessarily the one passed.
            observerDictionary?.Remove(observer.GetType().Name);
        }
        /// <summary>
        /// 自分が持っているObserverに通知させます。
        /// </summary>
        public void notify(_ASubject subject)
        {
            // Returns quietly when empty or when no observer was ever added.
            if (observerDictionary == null || !(observerDictionary.Count > 0)) { return;  }
            foreach (KeyValuePair<string, _IObserver> item in observerDictionary)
            {
                // An observer that changes the registrations during this loop makes enumeration
                // throw.
                item.Value.doMyRole(subject);
            }

        }
    }
}
