/*
 * Application exception that carries an ErrorCode alongside the usual message and inner exception.
 * Each public constructor ends in one that sets ErrCode, which defaults to ErrorCode.UnKnow. When
 * there is an inner exception, ToString does not return the standard text. Instead,
 * PrintExceptoinStackTrace builds a report that walks the inner-exception chain and writes a
 * header and filtered stack frames for each level.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using DorlaTo.Platform.Util;

namespace DorlaTo.Platform.Error
{
    [Serializable]
    public class AppRuntimeException : Exception
    {

        public AppRuntimeException() :
            this(ErrorCode.UnKnow)
        {
        }
        public AppRuntimeException(ErrorCode errCode = ErrorCode.UnKnow) :
            base()
        {
            this.ErrCode = errCode;
        }

        public AppRuntimeException(string message) :
            this(message, ErrorCode.UnKnow)
        {
        }
        public AppRuntimeException(string message, ErrorCode errCode = ErrorCode.UnKnow) :
            base(message)
        {
            this.ErrCode = errCode;
        }

        public AppRuntimeException(Exception innerException) :
            this(innerException, ErrorCode.UnKnow)
        {
        }

        /// <summary>
        /// Passes an empty string as the message, so the report header for this level shows nothing
        /// before the colon.
        /// </summary>
        public AppRuntimeException(Exception innerException, ErrorCode errCode = ErrorCode.UnKnow) :
            base("", innerException)
        {
            this.ErrCode = errCode;
        }

        public AppRuntimeException(string message, Exception innerException) :
            this(message, innerException, ErrorCode.UnKnow)
        {
        }

        public AppRuntimeException(string message, Exception innerException, ErrorCode errCode = ErrorCode.UnKnow) :
            base(message, innerException)
        {
            this.ErrCode = errCode;
        }

        protected AppRuntimeException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }

        /// <summary>
        /// The setter is internal, so code outside this assembly can only fix the code through a
        /// constructor.
        /// </summary>
        public ErrorCode ErrCode { get; internal set; }

        public override string ToString()
        {
           
            if (this.InnerException!=null)
            {
                StringBuilder sb = new StringBuilder();
                PrintExceptoinStackTrace(this, sb);
                return sb.ToString();
            }
            return base.ToString();
        }
        private void PrintExceptoinStackTrace(Exception ex, StringBuilder sb)
        {
            // Recursion runs first, so deeper exceptions are written before outer ones, starting
            // with the innermost one.
            if (ex.InnerException != null)
                PrintExceptoinStackTrace(ex.InnerException, sb);
            // Every level's header uses this outer instance's ErrCode, not the code of the
            // exception being printed, e.g. ---------Message:<code> :description.
            var name = string.Format("<{0}> :{1}", ((int)ErrCode).ToString(), EnumConverter.GetEnumDescription(ErrCode));
            sb.AppendFormat("---------{0}:{1}", ex.Message, name);
            sb.AppendLine();
            // StackTrace is null for an exception that was never thrown, and the empty reader then
            // yields no frames.
            var reader = new StringReader(ex.StackTrace ?? string.Empty);
            string line = null;
            while((line=reader.ReadLine())!=null)
            {
                if (line == "")
                    continue;
                // Frames whose text mentions the error or util namespaces are dropped, which keeps
                // this class's own frames and helper frames out of the report.
                if (line.Contains("DorlaTo.Platform.Error"))
                    continue;
                if (line.Contains("DorlaTo.Platform.Util"))
                    continue;
                sb.AppendLine(line);
            }
        }
    }

  
}
