/*
 * Observer contract: take a target view model, and reflect changes into the UI by adding actions
 * to a dispatch list.
 */
using System;
using System.Collections.Generic;
using RenviNix.ObserverPattern.Observer;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.View;

namespace HealthyHitsujiWpf.ObserverPattern.Observer
{
	public interface _IReflectUiObserver
	{
		void setRefViewModel ( _AViewModel vm );
		void reflectUi ( List<Action> dispatchActionList );
	}
}
