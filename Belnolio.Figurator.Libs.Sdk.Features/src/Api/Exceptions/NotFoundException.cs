/*
 * Exception the response handlers throw when a call returns 404. The protected SerializationInfo
 * constructor supports the runtime serialization that [Serializable] marks.
 */
using System;
using System.Runtime.Serialization;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Exceptions
{
	[Serializable]
	public class NotFoundException : Exception
	{
		public NotFoundException() { }
		public NotFoundException(string message) : base(message) { }
		public NotFoundException(string message, Exception inner) : base(message, inner) { }
		protected NotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
