/*
 * Runs a caller's action so that any exception it throws goes to
 * ExceptionPolicy.HandleWrapException with an error code and a named policy, instead of being
 * handled at each call site. TryCatch does the work; the three layer methods only fix the policy
 * name, and ThrowAppRuntimeException raises the exception type caught first.
 */
using System;
using DorlaTo.Platform.Error;

namespace DorlaTo.Platform.Util
{
    public static class ExcepionHandler
    {
        /// <summary>
        /// 这里的四个方法相当于异常拦截器，使用该方法相当于AOP编程，将业务异常和逻辑异常分开处理
        /// 如果不使用该方法需要用户手动在try catch里面编写响应操作，同时手动处理任何业务或逻辑异常。
        /// </summary>
        public static void TryCatch(Action action, ErrorCode errCode, string policyName, Action execCatch = null, Action execFinally = null)
        {
            try
            {
                // A null action throws NullReferenceException here, which the general catch branch
                // passes to the policy like any other error.
                action.Invoke();
            }
            catch (AppRuntimeException e)
            {
                // The catch callback runs before the policy handler, so it still runs if that
                // handler throws.
                if (execCatch != null)
                    execCatch();
                ExceptionPolicy.HandleWrapException(e, errCode, policyName);
            }
            catch (System.Exception e)
            {
                if (execCatch != null)
                    execCatch();
                ExceptionPolicy.HandleWrapException(e, errCode, policyName);
            }
            finally
            {
                // Runs on success, on failure, and even when HandleWrapException throws out of a
                // catch branch.
                if (execFinally != null)
                    execFinally();
            }
        }

        /// <summary>
        /// The policy name must match the one registered in PlatformFactory.
        /// </summary>
        public static void TryCatchUILayer(Action action, ErrorCode errCode = ErrorCode.UnKnow, Action execCatch = null, Action execFinally = null)
        {
            TryCatch(action, errCode, "policyUIExcption", execCatch, execFinally);
        }

        public static void TryCatchThreadLayer(Action action, ErrorCode errCode, Action execCatch = null, Action execFinally = null)
        {
            TryCatch(action, errCode, "policyThreadExcption", execCatch, execFinally);
        }

        public static void TryCatchBussinessLayer(Action action, ErrorCode errCode = ErrorCode.UnKnow, Action execCatch = null, Action execFinally = null)
        {
            TryCatch(action, errCode, "policyBussinessExcption", execCatch, execFinally);
        }

        /// <summary>
        /// 抛出异常
        /// </summary>
        public static void ThrowAppRuntimeException(string message,ErrorCode errCode)
        {
            // This always throws, so code after a call to it never runs.
            throw new AppRuntimeException(message, errCode);
        }
    }
}
