/*
 * Marker attributes that carry no behaviour and only hold flags or routes read through reflection.
 * Helper.ValidateMandatory looks for MandatoryAttribute. ObjectChange.GetChanges takes its record
 * key from the LoggingPrimaryKeyAttribute property and drops IgnoreLoggingAttribute properties.
 * The other attributes only store the values passed to their constructors.
 */
using System;

namespace SeldeRia.Utilities.Attributes
{

	/// <summary>
	/// Allowed once per property. isDescending starts from the constructor argument and can be
	/// changed later through the virtual property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class DefaultOrderByAttribute : Attribute
	{
		private bool _isDescending;
		public DefaultOrderByAttribute(bool isDescending)
		{
			_isDescending = isDescending;
		}
		public virtual bool isDescending { get { return _isDescending; } set { _isDescending = value; } }
	}


	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class GeneratedIdControllerAttribute : Attribute
	{
		public GeneratedIdControllerAttribute(string route)
		{
			Route = route;
		}

		public string Route { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class GeneratedUidControllerAttribute : Attribute
	{
		public GeneratedUidControllerAttribute(string route)
		{
			Route = route;
		}

		public string Route { get; set; }
	}

	/// <summary>
	/// Has no AttributeUsage, so the framework defaults apply. ObjectChange.GetChanges checks for
	/// it on the new object's properties and leaves those out of the change log.
	/// </summary>
	public class IgnoreLoggingAttribute : Attribute
	{
		public IgnoreLoggingAttribute()
		{ }
	}

	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class IncludeAttribute : Attribute
	{
		public IncludeAttribute()
		{ }
	}

	/// <summary>
	/// GetChanges takes the first property carrying this marker and casts its value to int. A type
	/// without one makes that lookup throw.
	/// </summary>
	public class LoggingPrimaryKeyAttribute : Attribute
	{
		public LoggingPrimaryKeyAttribute()
		{ }
	}

	/// <summary>
	/// ValidateMandatory reports a marked property when it is null, or, for a string, when it is
	/// null or empty.
	/// </summary>
	public class MandatoryAttribute : Attribute
	{
		public MandatoryAttribute()
		{ }
	}


		[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
		public class OrderByAttribute : Attribute
		{
			private bool _isDescending;
			public OrderByAttribute(bool isDescending)
			{
				_isDescending = isDescending;
			}
			public virtual bool isDescending { get { return _isDescending; } set { _isDescending = value; } }
		}


		[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
		public class ReplaceAttribute : Attribute
		{
			public ReplaceAttribute()
			{ }
		}

		public class SearchAttribute : Attribute
		{
			public SearchAttribute()
			{ }
		}



		[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
		public class ThenOrderByAttribute : Attribute
		{
			private bool _isDescending;
			public ThenOrderByAttribute(bool isDescending)
			{
				_isDescending = isDescending;
			}
			public virtual bool isDescending { get { return _isDescending; } set { _isDescending = value; } }
		}

		/// <summary>
		/// Unlike the other property markers, this one may also be put on fields.
		/// </summary>
		[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
		public class UniqueAttribute : Attribute
		{
			public UniqueAttribute()
			{ }
		}
	}
