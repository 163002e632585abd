/*
 * Builds three named exception policies, registers each with the object builder, and removes them
 * again by the same names on Dispose. Each policy has one entry that matches System.Exception. The
 * UI policy logs and then shows a message box. The business policy wraps the exception in
 * AppRuntimeException and throws the new one. The thread policy only logs.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Error.Handler;
using DorlaTo.Platform.Error.Wrapper;

namespace DorlaTo.Platform
{
    public class PlatformFactory : IObjectFactory, IDisposable
    {
        public void CreateExeptionPolicies()
        {
            // The UI and thread policies share this one LoggerHandler instance.
            var logHandler = new LoggerHandler();
            var uiShowHandler = new MessageBoxHandler();
            var businessWrapHandler = new WrapHandler("", typeof(AppRuntimeException));

            var policyEntryUIList = new List<IExceptionHandler>();
            var policyEntryBusinessList = new List<IExceptionHandler>();
            var policyEntryThreadList = new List<IExceptionHandler>();

            policyEntryUIList.Add(logHandler);
            policyEntryUIList.Add(uiShowHandler);

            policyEntryBusinessList.Add(businessWrapHandler);

            policyEntryThreadList.Add(logHandler);

            var policyEntryUI = new ExceptionPolicyEntry(typeof(System.Exception), PostHandlingAction.None, policyEntryUIList);
            var policyEntryBusiness = new ExceptionPolicyEntry(typeof(System.Exception), PostHandlingAction.ThrowNewException, policyEntryBusinessList);
            var policyEntryThread = new ExceptionPolicyEntry(typeof(System.Exception), PostHandlingAction.None, policyEntryThreadList);

            var uiPolicyImpl = new ExceptionPolicyImpl("policyUIExcption", new ExceptionPolicyEntry[] { policyEntryUI });
            var busPolicyImpl = new ExceptionPolicyImpl("policyBussinessExcption", new ExceptionPolicyEntry[] { policyEntryBusiness });
            var threadPolicyImpl = new ExceptionPolicyImpl("policyThreadExcption", new ExceptionPolicyEntry[] { policyEntryThread });

            var objectBuilder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();

            // Each builder returns the same captured instance, so every lookup by a policy name
            // yields one shared policy object.
            objectBuilder.AddBuilder<ExceptionPolicyImpl>(() => uiPolicyImpl, uiPolicyImpl.PolicyName);
            objectBuilder.AddBuilder<ExceptionPolicyImpl>(() => busPolicyImpl, busPolicyImpl.PolicyName);
            objectBuilder.AddBuilder<ExceptionPolicyImpl>(() => threadPolicyImpl, threadPolicyImpl.PolicyName);
        }

        public void RemoveExeptionPolicies()
        {
            var objectBuilder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();
            // These literals must match the names passed to the ExceptionPolicyImpl constructors
            // above, or each call targets a different key.
            objectBuilder.RemoveBuidler<ExceptionPolicyImpl>("policyUIExcption");
            objectBuilder.RemoveBuidler<ExceptionPolicyImpl>("policyBussinessExcption");
            objectBuilder.RemoveBuidler<ExceptionPolicyImpl>("policyThreadExcption");
        }

        public void Dispose()
        {
            RemoveExeptionPolicies();
        }
    }
}
