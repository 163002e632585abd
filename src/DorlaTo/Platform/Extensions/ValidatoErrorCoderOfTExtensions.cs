/*
 * Fluent guard checks on a Validator. Each one either returns the same validator for chaining or
 * throws AppRuntimeException with the given ErrorCode. When no message is supplied, the message
 * names the parameter.
 */
using System;
using System.Diagnostics;
using DorlaTo.Platform.Error;

namespace DorlaTo.Platform.Extensions
{
    public static class ValidatoErrorCoderOfTExtensions
    {
        [DebuggerHidden]
        public static Validator<T> IsOfType<T>(this Validator<T> target, Type desiredType, ErrorCode errorCode, string message = "")
        {

            // Compares exact runtime types, so a subclass of desiredType fails; a null Value makes
            // GetType throw NullReferenceException instead.
            if (target.Value.GetType() != desiredType)
            {
                if (string.IsNullOrEmpty(message))
                    message = string.Format("The type of the parameter '{0}' was not of the type '{1}'.", target.Name, desiredType.FullName);
                throw new AppRuntimeException(message, errorCode);
            }

            return target;
        }

        [DebuggerHidden]
        public static Validator<string> NotEmpty(this Validator<string> target, ErrorCode errorCode = ErrorCode.UnKnow, string message = "")
        {

            // A null string also throws NullReferenceException here, so chain NotNull first, e.g.
            // s.Require("s").NotNull(code).NotEmpty().
            if (target.Value.Length == 0)
            {
                if (string.IsNullOrEmpty(message))
                    message = string.Format("The length of the parameter '{0}' cannot be zero.", target.Name);
                throw new AppRuntimeException(message, errorCode);
            }

            return target;
        }

        [DebuggerHidden]
        public static Validator<T> NotNull<T>(this Validator<T> target, ErrorCode errorCode, string message = "") where T : class
        {

            // The reference-type constraint means this cannot be called on value-typed validators.
            if (target.Value == null)
            {
                if (string.IsNullOrEmpty(message))
                    message = string.Format("The specified value for parameter '{0}' cannot be null.", target.Name);
                throw new AppRuntimeException(message, errorCode);
            }

            return target;
        }
    }
}
