/*
 * Extension that turns an exception chain into text, writing the message and then the stack trace
 * for each level, outermost first.
 */
using System;
using System.Text;

namespace LessForestMap
{
    public static class Utils
    {
        public static string FlattenException(this Exception exception)
        {
            var stringBuilder = new StringBuilder();

            while (exception != null)
            {
                stringBuilder.AppendLine(exception.Message);
                stringBuilder.AppendLine(exception.StackTrace);

                // The loop ends once no inner exception remains.
                exception = exception.InnerException;
            }

            return stringBuilder.ToString();
        }
    }
}
