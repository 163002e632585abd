using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Platform.Error
{
    /// <summary>
    /// One rule of a policy: exceptions of ExceptionType (or derived) run through the handlers in
    /// order, each getting what the previous one returned; PostHandlingAction tells what follows.
    /// </summary>
    public class ExceptionPolicyEntry
    {
        private readonly IList<IExceptionHandler> _handlers;

        public ExceptionPolicyEntry(Type exceptionType, PostHandlingAction postHandlingAction, IEnumerable<IExceptionHandler> handlers)
        {
            ExceptionType = exceptionType;
            PostHandlingAction = postHandlingAction;
            _handlers = new List<IExceptionHandler>(handlers ?? new IExceptionHandler[0]);
        }

        public Type ExceptionType { get; private set; }

        public PostHandlingAction PostHandlingAction { get; private set; }

        /// <summary>
        /// Runs the handler chain and returns true if the caller must throw: the original exception
        /// for NotifyRethrow, exceptionToThrow for ThrowNewException.
        /// </summary>
        public bool Handle(Exception exception, ErrorCode code, out Exception exceptionToThrow)
        {
            Guid handlingInstanceId = Guid.NewGuid();
            Exception current = exception;
            foreach (var handler in _handlers)
            {
                try
                {
                    var codeHandler = handler as IErrorCodeExceptionHandler;
                    current = codeHandler != null
                        ? codeHandler.HandleErrorCodeException(current, handlingInstanceId, code)
                        : handler.HandleException(current, handlingInstanceId);
                }
                catch (Exception handlerError)
                {
                    throw new ExceptionHandlingException(string.Format("异常处理器{0}执行失败", handler.GetType().Name), handlerError);
                }
            }
            exceptionToThrow = null;
            switch (PostHandlingAction)
            {
                case PostHandlingAction.NotifyRethrow:
                    return true;
                case PostHandlingAction.ThrowNewException:
                    exceptionToThrow = current;
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// A named exception policy, registered with the service locator under its name.
    /// </summary>
    public class ExceptionPolicyImpl
    {
        private readonly ExceptionPolicyEntry[] _entries;

        public ExceptionPolicyImpl(string policyName, ExceptionPolicyEntry[] entries)
        {
            PolicyName = policyName;
            _entries = entries ?? new ExceptionPolicyEntry[0];
        }

        public string PolicyName { get; private set; }

        /// <summary>
        /// The entry of the nearest matching exception type handles the exception; with none, the
        /// exception is not handled and must be rethrown.
        /// </summary>
        public bool HandleException(Exception exception, ErrorCode code, out Exception exceptionToThrow)
        {
            exceptionToThrow = null;
            for (Type type = exception.GetType(); type != null; type = type.BaseType)
            {
                var entry = _entries.FirstOrDefault(e => e.ExceptionType == type);
                if (entry != null)
                    return entry.Handle(exception, code, out exceptionToThrow);
            }
            return true;
        }
    }

    /// <summary>
    /// Hands an exception to the policy registered under a name.
    /// </summary>
    public static class ExceptionPolicy
    {
        /// <summary>
        /// Runs the named policy on the exception with the error code; throws what the policy asks
        /// for (a wrapping exception or the original one). An unknown policy throws the exception
        /// wrapped with its code.
        /// </summary>
        public static void HandleWrapException(Exception exception, ErrorCode errCode, string policyName)
        {
            ExceptionPolicyImpl policy = GetPolicy(policyName);
            if (policy == null)
            {
                log4net.LogManager.GetLogger("moduleException").ErrorFormat("异常策略{0}未注册:{1}", policyName, exception);
                throw new AppRuntimeException(exception.Message, exception, errCode);
            }
            Exception exceptionToThrow;
            if (policy.HandleException(exception, errCode, out exceptionToThrow))
            {
                if (exceptionToThrow != null) throw exceptionToThrow;
                throw new AppRuntimeException(exception.Message, exception, errCode);
            }
        }

        private static ExceptionPolicyImpl GetPolicy(string policyName)
        {
            try
            {
                return MyApp.ServiceLocator.GetInstance<ExceptionPolicyImpl>(policyName);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
