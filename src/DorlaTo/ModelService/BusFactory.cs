/*
 * Creates one BusFacade on demand and keeps it, so repeated CreateBusFacade calls return the same
 * instance until RemoveBusFacade disposes it and clears the reference. Disposing the factory
 * clears the facade first and then disposes the static commodity queue and the commodity service
 * singletons.
 */
using System;
using DorlaTo.ICore.Bus;
using DorlaTo.Common.ICore;
using DorlaTo.ModelService.CommidityQueueImp;

namespace DorlaTo.ModelService
{
    public class BusFactory : IObjectFactory, IDisposable
    {
        IBusFacade _busFacade;

        public IBusFacade CreateBusFacade()
        {
            // Lazy creation with no lock, so two threads that call this at the same time could
            // each build a facade.
            if (_busFacade == null)
                _busFacade = new BusFacade();

            return _busFacade;
        }

        public void RemoveBusFacade()
        {

            if (_busFacade != null)
                ((IDisposable)_busFacade).Dispose();

            // Cleared even when it was already null, so the next CreateBusFacade builds a new
            // facade.
            _busFacade = null;

        }

        void IDisposable.Dispose()
        {
            // The facade is disposed before the static singletons below are released.
            RemoveBusFacade();
            CommidityQueue.DisposeInstance();
            DorlaTo.ModelService.Service.CommityService.DiposeInstance();
            DorlaTo.ModelService.Service.CommidityCrud.DisposeInstance();
        }
    }
}
