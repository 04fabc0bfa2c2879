/*
 * Builds exceptions that report a mismatch between an expected and a received type, only through
 * the static Create factories, which reject null types and put each type's short name into the
 * message.
 */
using System;

namespace Com.SellaTo.Utils
{
	/// <summary>
	/// Represents a failed type assertion.
	/// </summary>
	public class TypeAssertionException : Exception
	{
		private TypeAssertionException() { }
		private TypeAssertionException(string msg) : base(msg) { }
		private TypeAssertionException(string msg, Exception inner) : base(msg, inner) { }

		public static TypeAssertionException Create(Type expected, Type received)
		{
			// Passes a null inner exception, so the message-only constructor is used.
			return Create(expected, received, null);
		}

		public static TypeAssertionException Create(Type expected, Type received, Exception inner)
		{
			if (expected == null)
				throw new ArgumentNullException("expected");
			if (received == null)
				throw new ArgumentNullException("received");

			// For int expected and string received, the message reads "Expected Int32, got
			// String", since Type.Name has no namespace.
			if (inner != null)
				return new TypeAssertionException(string.Format("Expected {0}, got {1}", expected.Name, received.Name), inner);
			else
				return new TypeAssertionException(string.Format("Expected {0}, got {1}", expected.Name, received.Name));
		}
	}
}
