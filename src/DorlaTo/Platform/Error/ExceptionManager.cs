using System;

namespace DorlaTo.Platform.Error
{
    /// <summary>
    /// The entry point to Exception Handling.
    /// </summary>
    public abstract class ExceptionManager
    {
        /// <summary>
        /// <para>Determines whether an exception can be handled by calling the specified instance of policy.</para>
        /// </summary>
        /// <param name="exceptionToHandle">The exception object to handle.</param>
        /// <param name="policyName">The policy name.</param>
        /// <param name="exceptionToThrow">the new exception</param>
        /// <returns><see langword="true"/> if the exception was handled; otherwise <see langword="false"/>.</returns>
        /// <seealso cref="ExceptionManager.HandleException(System.Exception, string)"/>
        public abstract bool HandleException(Exception exceptionToHandle, string policyName, out Exception exceptionToThrow);

        /// <summary>
        /// Determines whether an exception can be handled by calling the specified instance of policy.
        /// </summary>
        /// <param name="exceptionToHandle">The exception object to handle.</param>
        /// <param name="policyName">The policy name.</param>
        /// <returns><see langword="true"/> if the exception was handled and the policy indicates that the exception was to be rethrown as a new instance the original exception type; otherwise <see langword="false"/>.</returns>
        public abstract bool HandleException(Exception exceptionToHandle, string policyName);

        /// <summary>
        /// Process a specified delegate and handle any exception thrown using the specified policy.
        /// </summary>
        /// <param name="action">The delegate to be executed.</param>
        /// <param name="policyName">The policy name.</param>
        public abstract void Process(Action action, string policyName);

        /// <summary>
        /// Defines a wrapper method for calling the desired method.
        /// The main purpose of this method is to allow for consistent
        /// exception handling in a normalized way.
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="action">The method you are calling.</param>
        /// <param name="policyName">The policy name to use for the method.</param>
        /// <returns>The TReturn value.</returns>
        public abstract TResult Process<TResult>(Func<TResult> action, TResult defaultResult,
                                         string policyName);
        /// <summary>
        /// A convenience overload that passes default(TResult) as defaultResult: null for reference
        /// types, zero for numeric types and false for bool. Callers cannot tell that value from a
        /// real result of the same value. The call below binds to the three-argument abstract
        /// overload, not back to this one, because it passes three arguments.
        /// </summary>
        public virtual TResult Process<TResult>(Func<TResult> action, 
                                         string policyName)
        {
            return Process(action, default(TResult), policyName);
        }
    }
}
