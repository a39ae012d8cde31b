using System;
using UnityEngine;

namespace GameAnalyticsSDK
{
	// GA Severity
	public enum GAErrorSeverity
	{
		/// <summary>
		/// Undefined is 0, the default for an unset field of each enum here.
		/// </summary>
		Undefined,
		Debug,
		Info,
		Warning,
		Error,
		Critical
	}

	// GA Gender
	public enum GAGender
	{
		Undefined,
		male,
		female
	}

	// GA Resource Flow Type
	public enum GAResourceFlowType
	{
		Undefined,
		Source,
		Sink
	}

	// GA Progression Status
	public enum GAProgressionStatus
	{
		Undefined,
		Start,
		Complete,
		Fail
	}
}
