/*
 * Defines the callback a subject runs on each registered observer, receiving the subject passed to
 * notify.
 */
using RenviNix;
using RenviNix.ObserverPattern.Subject;

namespace RenviNix.ObserverPattern.Observer
{
    public interface _IObserver
    {
        void doMyRole(_ASubject subject);
    }
}
