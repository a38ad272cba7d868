/*
 * Mirrors the enums and the sensor record of a COM component so that managed code can pass and
 * receive them by value across interop. Each Guid attribute gives its type a fixed identity for
 * COM. Each enum member has an explicit number because only that integer crosses the boundary.
 * XmlSensorT gathers one sensor's reading, using the sensor enums for its typed fields, while the
 * member-less enums at the end still carry whatever integer arrives.
 */
namespace PosDamAx {
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// Values run from 0 to 8, with the unknown member last. Renumbering or inserting a member would
  /// change which member a received integer maps to, here and in every enum below.
  /// </summary>
  [Guid("FF02BA2C-1AEC-4125-9403-D948FCDA3F14")]
  public enum XmlSensorTypeT {
    
    TYPE_ANALOG_SENSOR_INPUT = 0,
    
    TYPE_ANALOG_SENSOR_OUTPUT = 1,
    
    TYPE_BINARY_INPUT = 2,
    
    TYPE_BINARY_INPUT_COUNTER = 3,
    
    TYPE_RELAY_OUTPUT = 4,
    
    TYPE_RTS_OUTPUT = 5,
    
    TYPE_DTR_OUTPUT = 6,
    
    TYPE_BINARY_OUTPUT = 7,
    
    TYPE_UNKNOWN = 8,
  }
  
  [Guid("C67DC26F-A0B6-419D-BE24-6644A08605F5")]
  public enum XmlSensorUnitsT {
    
    UNITS_CELSIUS = 0,
    
    UNITS_FAHRENHEIT = 1,
    
    UNITS_KELVIN = 2,
    
    UNITS_HUMIDITY = 3,
    
    UNITS_VOLTAGE = 4,
    
    UNITS_CURRENT = 5,
    
    UNITS_SWITCH = 6,
    
    UNITS_PULSES = 7,
    
    UNITS_UNKNOWN = 8,
  }
  
  [Guid("19E30416-7B59-4300-892B-F583A776F59F")]
  public enum XmlSensorStateT {
    
    STATE_NORMAL = 0,
    
    STATE_OUT_OF_RANGE = 1,
    
    STATE_ALARM_ACTIVE = 2,
    
    STATE_SENSOR_INVALID = 3,
    
    STATE_DEVICE_INVALID = 4,
    
    STATE_UNKNOWN_ = 5,
  }
  
  [Guid("18897F77-43E3-42E8-897B-85CCEFEF6412")]
  public enum XmlFamilyT {
    
    FAMILY_POSEIDON = 0,
    
    FAMILY_DAMOCLES = 1,
    
    FAMILY_UNKNOWN = 2,
  }
  
  [Guid("A93970F2-A01E-4C33-812E-5C43E493FAF0")]
  public enum SnmpTrapsUnitT {
    
    SNMPTRAPS_UNIT_CELSIUS = 0,
    
    SNMPTRAPS_UNIT_FAHRENHEIT = 1,
    
    SNMPTRAPS_UNIT_KELVIN = 2,
    
    SNMPTRAPS_UNIT_PERCENT = 3,
    
    SNMPTRAPS_UNIT_VOLT = 4,
    
    SNMPTRAPS_UNIT_MILIAMPER = 5,
    
    SNMPTRAPS_UNIT_NOUNIT = 6,
    
    SNMPTRAPS_UNIT_PULSE = 7,
    
    SNMPTRAPS_UNIT_SWITCH = 8,
    
    SNMPTRAPS_UNIT_UNKNOWN = 9,
  }
  
  [Guid("F4AE80D7-BD06-4C09-9FBD-114AAC9416FE")]
  public enum XmlVersionT {
    
    XMLVER_20 = 0,
    
    XMLVER_220 = 1,
    
    XMLVER_234 = 2,
    
    XMLVER_UNKNOWN = 3,
  }
  
  /// <summary>
  /// Has one member named after each XmlSensorT field except Port and XmlVer.
  /// </summary>
  [Guid("3326B1A3-6446-4E63-9597-B74F0AEC01B6")]
  public enum XmlSensorEnumToStrT {
    
    XMLE2S_FAMILY = 0,
    
    XMLE2S_ID = 1,
    
    XMLE2S_VALUE = 2,
    
    XMLE2S_MIN = 3,
    
    XMLE2S_MAX = 4,
    
    XMLE2S_HYST = 5,
    
    XMLE2S_SENSTYPE = 6,
    
    XMLE2S_ALARM = 7,
    
    XMLE2S_STATE = 8,
    
    XMLE2S_MODE = 9,
    
    XMLE2S_TIME = 10,
    
    XMLE2S_UNITS = 11,
    
    XMLE2S_COUNTER = 12,
    
    XMLE2S_CALIB = 13,
  }
  
  [Guid("32187452-D5D3-4D39-BB6C-7E8475D2A70B")]
  public enum XmlSensorAlarmT {
    
    ALARM_INACTIVE = 0,
    
    ALARM_ACTIVE_IF_ON = 1,
    
    ALARM_ACTIVE_IF_OFF = 2,
    
    ALARM_SNMP_TRAP_ONLY = 3,
    
    ALARM_EMAIL_AND_SMS = 4,
    
    ALARM_ALL = 5,
    
    ALARM_UNKNOWN = 6,
  }
  
  [Guid("9860212D-0139-401A-B924-431236E3445B")]
  public enum XmlSensorModeT {
    
    MODE_MANUAL_CONTROL = 0,
    
    MODE_ANY_ALARM = 1,
    
    MODE_EQUAL_TRIGGER = 2,
    
    MODE_HIGHER_TRIGGER = 3,
    
    MODE_LOWER_TRIGGER = 4,
    
    MODE_UNKNOWN = 5,
  }
  
  /// <summary>
  /// Sequential layout with 4-byte packing keeps the fields in declared order. All 16 fields are
  /// 4-byte ints, floats or int-backed enums, so there is no padding and the struct is 64 bytes:
  /// Family sits at offset 0, Counter at 32 and Calib at 60.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4)]
  [Guid("0BCA0962-0C9F-44B9-8CCE-07C38F181D34")]
  public struct XmlSensorT {
    
    public XmlFamilyT Family;
    
    public int Port;
    
    public int Id;
    
    public float Value;
    
    public XmlSensorUnitsT Units;
    
    public float Min;
    
    public float Max;
    
    public float Hyst;
    
    public int Counter;
    
    public XmlSensorTypeT SensType;
    
    public XmlSensorAlarmT Alarm;
    
    public XmlSensorStateT State;
    
    public int Time;
    
    public XmlVersionT XmlVer;
    
    public XmlSensorModeT Mode;
    
    /// <summary>
    /// Adding, removing or reordering fields here shifts every later offset and the 64-byte size
    /// that the unmanaged side reads.
    /// </summary>
    public float Calib;
  }
  
  /// <summary>
  /// The type library's members of these enums are not known here, and no code names one, so they
  /// declare none; a value from the component still passes through as its number.
  /// </summary>
  public enum IoXmlStatusEventT {
  }
  
  /// <summary>
  /// With no members, Enum.IsDefined is false for every value of this enum and of the enums after
  /// it, and ToString gives the bare number.
  /// </summary>
  public enum IoXmlStatusT {
  }
  
  public enum IoXmlErrorT {
  }
  
  public enum PosLogStatusEventT {
  }
  
  public enum PosLogStatusT {
  }
  
  public enum PosLogErrorT {
  }
  
  public enum PosLogRecTypeT {
  }
  
  public enum PosLogRecGroupT {
  }
  
  public enum SnmpTrapsAlarmDescT {
  }
  
  public enum SnmpTrapsSensStateT {
  }
  
  public enum SnmpTrapsAgentTypeT {
  }
  
  public enum SnmpTrapsStatusT {
  }
  
  public enum SnmpTrapsCodeT {
  }
}
