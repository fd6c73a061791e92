/*
 * Defines three Protocol Buffers message types: a list of Key messages, a WiFi settings record
 * with fourteen fields and four nested enums, and a list of those records. Each type reads itself
 * from a CodedInputStream in MergeFrom, writes itself in WriteTo, and predicts its encoded length
 * in CalculateSize. WriteTo and CalculateSize must agree field by field, because a buffer sized by
 * one must hold what the other writes. Values at their defaults (zero, empty string, or the zero
 * enum member) are skipped when writing, sizing, hashing and merging. Tags the readers do not
 * handle are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PrideTia.Protobufs {

  /// <summary>
  /// =======================================
  /// Common definitions
  /// =======================================
  /// List of keys
  /// </summary>
  public sealed class KeyList : pb::IMessage<KeyList> {
    /// <summary>
    /// Shared parser for KeyList. Its factory creates a new empty KeyList for each parse, and
    /// MergeFrom(CodedInputStream) then fills it.
    /// </summary>
    private static readonly pb::MessageParser<KeyList> _parser = new pb::MessageParser<KeyList>(() => new KeyList());
    /// <summary>
    /// Holds fields read under tags this type does not handle. It stays null until the first such
    /// field arrives, so each use either checks for null or goes through the static UnknownFieldSet
    /// helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Codec for field 1. Tag 10 is field number 1 shifted left three bits, plus wire type 2
    /// (length-delimited): 1 * 8 + 2 = 10. Each Key is therefore written as its own tag, length and
    /// body.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrideTia.Protobufs.Key> _repeated_keys_codec
        = pb::FieldCodec.ForMessage(10, global::PrideTia.Protobufs.Key.Parser);
    /// <summary>
    /// The reference is readonly, so callers change the list's contents through Keys but cannot
    /// swap the list. Only the copy constructor assigns a different list.
    /// </summary>
    private readonly pbc::RepeatedField<global::PrideTia.Protobufs.Key> keys_ = new pbc::RepeatedField<global::PrideTia.Protobufs.Key>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KeyList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns entry 4 of the message types listed by the shared CommonReflection descriptor.
      // This index must name this same message there.
      get { return global::PrideTia.Protobufs.CommonReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeyList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeyList(KeyList other) : this() {
      // Cloning the list gives the copy its own collection, so later adds or removals on either
      // message do not affect the other.
      keys_ = other.keys_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeyList Clone() {
      return new KeyList(this);
    }

    /// <summary>Field number for the "keys" field.</summary>
    public const int KeysFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::PrideTia.Protobufs.Key> Keys {
      // There is no setter. To change the contents, call Clear and Add on the returned list.
      get { return keys_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as KeyList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(KeyList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares entries in order. The same keys in a different order make
      // the two lists unequal.
      if(!keys_.Equals(other.keys_)) return false;
      // Static object.Equals treats two null sets as equal, so messages that never saw unknown
      // fields still compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in the list's hash. The null check below skips the unknown fields
      // when none were read.
      hash ^= keys_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // The text form comes from the library's JSON formatter and is used for logging and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each entry under tag 10 in list order. An empty list writes nothing. Unknown fields
      // follow, after all known fields.
      keys_.WriteTo(output, _repeated_keys_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must equal the bytes WriteTo produces. For each entry, the codec counts one tag byte, the
      // length prefix and the entry's own size.
      size += keys_.CalculateSize(_repeated_keys_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(KeyList other) {
      if (other == null) {
        return;
      }
      // Appends the other list's entries after the existing ones instead of replacing them.
      // Merging a list of 2 into a list of 3 leaves 5 entries, duplicates included.
      keys_.Add(other.keys_);
      // Unknown fields from the other message are combined into this one's set, creating the set
      // if it was still null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each pass handles exactly
      // one tag.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 10 is stored rather than dropped, so fields this type does not
            // know survive a parse followed by a write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Parses the Key after this tag and appends it. A later tag 10 in the same input
            // appends again rather than replacing.
            keys_.AddEntriesFrom(input, _repeated_keys_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// WiFi profile
  /// </summary>
  public sealed class WifiProfile : pb::IMessage<WifiProfile> {
    /// <summary>
    /// Parser for WifiProfile. Each parse starts from a new instance in which every field holds its
    /// default.
    /// </summary>
    private static readonly pb::MessageParser<WifiProfile> _parser = new pb::MessageParser<WifiProfile>(() => new WifiProfile());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WifiProfile> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns entry 5 of the message types listed by the shared CommonReflection descriptor. The
      // index must name this same message there.
      get { return global::PrideTia.Protobufs.CommonReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WifiProfile() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WifiProfile(WifiProfile other) : this() {
      // Copies field by field. Every field is an int, an enum or an immutable string, so the copy
      // and the source change independently afterwards.
      ipAssign_ = other.ipAssign_;
      deviceIp_ = other.deviceIp_;
      gateway_ = other.gateway_;
      mask_ = other.mask_;
      ssid_ = other.ssid_;
      wifiDirectName_ = other.wifiDirectName_;
      srcPort_ = other.srcPort_;
      dstPort_ = other.dstPort_;
      dstIp_ = other.dstIp_;
      channel_ = other.channel_;
      networkType_ = other.networkType_;
      mode_ = other.mode_;
      securityType_ = other.securityType_;
      securityKey_ = other.securityKey_;
      // Unknown fields are cloned as well, so the copy writes them back just like its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WifiProfile Clone() {
      return new WifiProfile(this);
    }

    /// <summary>Field number for the "ipAssign" field.</summary>
    public const int IpAssignFieldNumber = 1;
    /// <summary>
    /// Defaults to Dhcp, the zero member. A profile left at Dhcp sends no bytes for this field, and
    /// a reader that sees none leaves Dhcp in place.
    /// </summary>
    private global::PrideTia.Protobufs.WifiProfile.Types.IPAssign ipAssign_ = global::PrideTia.Protobufs.WifiProfile.Types.IPAssign.Dhcp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::PrideTia.Protobufs.WifiProfile.Types.IPAssign IpAssign {
      get { return ipAssign_; }
      set {
        ipAssign_ = value;
      }
    }

    /// <summary>Field number for the "deviceIp" field.</summary>
    public const int DeviceIpFieldNumber = 2;
    /// <summary>
    /// Plain int32 with a zero default. Zero is never written, so a reader cannot tell an explicit
    /// 0 from a field that was never sent. The same holds for every int field below.
    /// </summary>
    private int deviceIp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeviceIp {
      get { return deviceIp_; }
      set {
        deviceIp_ = value;
      }
    }

    /// <summary>Field number for the "gateway" field.</summary>
    public const int GatewayFieldNumber = 3;
    private int gateway_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Gateway {
      get { return gateway_; }
      set {
        gateway_ = value;
      }
    }

    /// <summary>Field number for the "mask" field.</summary>
    public const int MaskFieldNumber = 4;
    private int mask_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Mask {
      get { return mask_; }
      set {
        mask_ = value;
      }
    }

    /// <summary>Field number for the "ssid" field.</summary>
    public const int SsidFieldNumber = 5;
    /// <summary>
    /// String fields start empty, never null. The setter's CheckNotNull throws
    /// ArgumentNullException on null, so the Length checks in WriteTo, CalculateSize and
    /// GetHashCode never meet a null string.
    /// </summary>
    private string ssid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ssid {
      get { return ssid_; }
      set {
        ssid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "wifi_direct_name" field.</summary>
    public const int WifiDirectNameFieldNumber = 6;
    private string wifiDirectName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string WifiDirectName {
      get { return wifiDirectName_; }
      set {
        wifiDirectName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "srcPort" field.</summary>
    public const int SrcPortFieldNumber = 7;
    private int srcPort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SrcPort {
      get { return srcPort_; }
      set {
        srcPort_ = value;
      }
    }

    /// <summary>Field number for the "dstPort" field.</summary>
    public const int DstPortFieldNumber = 8;
    private int dstPort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DstPort {
      get { return dstPort_; }
      set {
        dstPort_ = value;
      }
    }

    /// <summary>Field number for the "dstIp" field.</summary>
    public const int DstIpFieldNumber = 9;
    private int dstIp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DstIp {
      get { return dstIp_; }
      set {
        dstIp_ = value;
      }
    }

    /// <summary>Field number for the "channel" field.</summary>
    public const int ChannelFieldNumber = 10;
    private int channel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Channel {
      get { return channel_; }
      set {
        channel_ = value;
      }
    }

    /// <summary>Field number for the "networkType" field.</summary>
    public const int NetworkTypeFieldNumber = 11;
    /// <summary>
    /// Defaults to AdhocJoiner, the zero member. That value is never sent and is what a reader
    /// assumes when tag 88 is absent.
    /// </summary>
    private global::PrideTia.Protobufs.WifiProfile.Types.NetworkType networkType_ = global::PrideTia.Protobufs.WifiProfile.Types.NetworkType.AdhocJoiner;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::PrideTia.Protobufs.WifiProfile.Types.NetworkType NetworkType {
      get { return networkType_; }
      set {
        networkType_ = value;
      }
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 12;
    /// <summary>
    /// Defaults to SoftAp, the zero member. Tag 96 appears in the output only for other values.
    /// </summary>
    private global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode mode_ = global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode.SoftAp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode Mode {
      get { return mode_; }
      set {
        mode_ = value;
      }
    }

    /// <summary>Field number for the "securityType" field.</summary>
    public const int SecurityTypeFieldNumber = 13;
    /// <summary>
    /// Defaults to None, the zero member. A profile with no security set sends no tag 104.
    /// </summary>
    private global::PrideTia.Protobufs.WifiProfile.Types.SecurityType securityType_ = global::PrideTia.Protobufs.WifiProfile.Types.SecurityType.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::PrideTia.Protobufs.WifiProfile.Types.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "securityKey" field.</summary>
    public const int SecurityKeyFieldNumber = 14;
    /// <summary>
    /// Follows the same rule as Ssid: null is rejected, and an empty key is simply not sent.
    /// </summary>
    private string securityKey_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SecurityKey {
      get { return securityKey_; }
      set {
        securityKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WifiProfile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WifiProfile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value, with strings compared by content, and then the unknown
      // fields. Any single difference makes the profiles unequal.
      if (IpAssign != other.IpAssign) return false;
      if (DeviceIp != other.DeviceIp) return false;
      if (Gateway != other.Gateway) return false;
      if (Mask != other.Mask) return false;
      if (Ssid != other.Ssid) return false;
      if (WifiDirectName != other.WifiDirectName) return false;
      if (SrcPort != other.SrcPort) return false;
      if (DstPort != other.DstPort) return false;
      if (DstIp != other.DstIp) return false;
      if (Channel != other.Channel) return false;
      if (NetworkType != other.NetworkType) return false;
      if (Mode != other.Mode) return false;
      if (SecurityType != other.SecurityType) return false;
      if (SecurityKey != other.SecurityKey) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that differ from their defaults are XORed in. An all-default profile with no
      // unknown fields therefore hashes to 1.
      if (IpAssign != global::PrideTia.Protobufs.WifiProfile.Types.IPAssign.Dhcp) hash ^= IpAssign.GetHashCode();
      if (DeviceIp != 0) hash ^= DeviceIp.GetHashCode();
      if (Gateway != 0) hash ^= Gateway.GetHashCode();
      if (Mask != 0) hash ^= Mask.GetHashCode();
      if (Ssid.Length != 0) hash ^= Ssid.GetHashCode();
      if (WifiDirectName.Length != 0) hash ^= WifiDirectName.GetHashCode();
      if (SrcPort != 0) hash ^= SrcPort.GetHashCode();
      if (DstPort != 0) hash ^= DstPort.GetHashCode();
      if (DstIp != 0) hash ^= DstIp.GetHashCode();
      if (Channel != 0) hash ^= Channel.GetHashCode();
      if (NetworkType != global::PrideTia.Protobufs.WifiProfile.Types.NetworkType.AdhocJoiner) hash ^= NetworkType.GetHashCode();
      if (Mode != global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode.SoftAp) hash ^= Mode.GetHashCode();
      if (SecurityType != global::PrideTia.Protobufs.WifiProfile.Types.SecurityType.None) hash ^= SecurityType.GetHashCode();
      if (SecurityKey.Length != 0) hash ^= SecurityKey.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each as a one-byte tag followed by the value.
      // Tag 8 is field 1 shifted left three bits, with wire type 0 (varint).
      if (IpAssign != global::PrideTia.Protobufs.WifiProfile.Types.IPAssign.Dhcp) {
        output.WriteRawTag(8);
        output.WriteEnum((int) IpAssign);
      }
      if (DeviceIp != 0) {
        output.WriteRawTag(16);
        // WriteInt32 writes a varint. The value 300 takes 2 bytes, while a negative value such as
        // -1 is sign-extended and takes 10 bytes.
        output.WriteInt32(DeviceIp);
      }
      if (Gateway != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Gateway);
      }
      if (Mask != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Mask);
      }
      if (Ssid.Length != 0) {
        // Tag 42 is field 5 times 8 plus wire type 2 (length-delimited). Ssid is therefore written
        // as a length prefix followed by its UTF-8 bytes.
        output.WriteRawTag(42);
        output.WriteString(Ssid);
      }
      if (WifiDirectName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(WifiDirectName);
      }
      if (SrcPort != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SrcPort);
      }
      if (DstPort != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(DstPort);
      }
      if (DstIp != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(DstIp);
      }
      if (Channel != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Channel);
      }
      if (NetworkType != global::PrideTia.Protobufs.WifiProfile.Types.NetworkType.AdhocJoiner) {
        output.WriteRawTag(88);
        output.WriteEnum((int) NetworkType);
      }
      if (Mode != global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode.SoftAp) {
        output.WriteRawTag(96);
        output.WriteEnum((int) Mode);
      }
      if (SecurityType != global::PrideTia.Protobufs.WifiProfile.Types.SecurityType.None) {
        output.WriteRawTag(104);
        output.WriteEnum((int) SecurityType);
      }
      if (SecurityKey.Length != 0) {
        // Tag 114 is field 14 times 8 plus wire type 2, so the key string is written the same way
        // as Ssid.
        output.WriteRawTag(114);
        output.WriteString(SecurityKey);
      }
      // Unknown fields always come last, after the fourteen known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IpAssign != global::PrideTia.Protobufs.WifiProfile.Types.IPAssign.Dhcp) {
        // Every tag in this message is below 128, so it fits in one varint byte. That is the 1
        // added before each value's size.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IpAssign);
      }
      if (DeviceIp != 0) {
        // Example: a DeviceIp of 300 adds 1 tag byte plus 2 varint bytes, 3 in total. A DeviceIp
        // of -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeviceIp);
      }
      if (Gateway != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gateway);
      }
      if (Mask != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mask);
      }
      if (Ssid.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count. A 4-character
        // ASCII Ssid adds 1 + 1 + 4 = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ssid);
      }
      if (WifiDirectName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(WifiDirectName);
      }
      if (SrcPort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SrcPort);
      }
      if (DstPort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DstPort);
      }
      if (DstIp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DstIp);
      }
      if (Channel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
      }
      if (NetworkType != global::PrideTia.Protobufs.WifiProfile.Types.NetworkType.AdhocJoiner) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NetworkType);
      }
      if (Mode != global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode.SoftAp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      }
      if (SecurityType != global::PrideTia.Protobufs.WifiProfile.Types.SecurityType.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (SecurityKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SecurityKey);
      }
      // The unknown fields' size is added only when a set exists, matching the null check in
      // WriteTo.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WifiProfile other) {
      if (other == null) {
        return;
      }
      // Only values that differ from their defaults in other overwrite this profile. A field that
      // other holds at its default cannot reset a set field here, so setting IpAssign back to Dhcp
      // needs a direct assignment.
      if (other.IpAssign != global::PrideTia.Protobufs.WifiProfile.Types.IPAssign.Dhcp) {
        IpAssign = other.IpAssign;
      }
      if (other.DeviceIp != 0) {
        DeviceIp = other.DeviceIp;
      }
      if (other.Gateway != 0) {
        Gateway = other.Gateway;
      }
      if (other.Mask != 0) {
        Mask = other.Mask;
      }
      if (other.Ssid.Length != 0) {
        Ssid = other.Ssid;
      }
      if (other.WifiDirectName.Length != 0) {
        WifiDirectName = other.WifiDirectName;
      }
      if (other.SrcPort != 0) {
        SrcPort = other.SrcPort;
      }
      if (other.DstPort != 0) {
        DstPort = other.DstPort;
      }
      if (other.DstIp != 0) {
        DstIp = other.DstIp;
      }
      if (other.Channel != 0) {
        Channel = other.Channel;
      }
      if (other.NetworkType != global::PrideTia.Protobufs.WifiProfile.Types.NetworkType.AdhocJoiner) {
        NetworkType = other.NetworkType;
      }
      if (other.Mode != global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode.SoftAp) {
        Mode = other.Mode;
      }
      if (other.SecurityType != global::PrideTia.Protobufs.WifiProfile.Types.SecurityType.None) {
        SecurityType = other.SecurityType;
      }
      if (other.SecurityKey.Length != 0) {
        SecurityKey = other.SecurityKey;
      }
      // Unknown fields from other are combined into this profile's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. Each tag picks one case below.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below are stored, so they are written back by WriteTo after the
            // known fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Enum cases assign the backing field directly. The cast keeps whatever number was
            // read, so a value outside the declared members is held as that number and written
            // back unchanged.
            ipAssign_ = (global::PrideTia.Protobufs.WifiProfile.Types.IPAssign) input.ReadEnum();
            break;
          }
          case 16: {
            // Scalar cases go through the setters. If a field appears twice in the input, the last
            // value read is kept.
            DeviceIp = input.ReadInt32();
            break;
          }
          case 24: {
            Gateway = input.ReadInt32();
            break;
          }
          case 32: {
            Mask = input.ReadInt32();
            break;
          }
          case 42: {
            // ReadString decodes the length-prefixed bytes as UTF-8. The result passes the
            // setter's null check because it is never null.
            Ssid = input.ReadString();
            break;
          }
          case 50: {
            WifiDirectName = input.ReadString();
            break;
          }
          case 56: {
            SrcPort = input.ReadInt32();
            break;
          }
          case 64: {
            DstPort = input.ReadInt32();
            break;
          }
          case 72: {
            DstIp = input.ReadInt32();
            break;
          }
          case 80: {
            Channel = input.ReadInt32();
            break;
          }
          case 88: {
            networkType_ = (global::PrideTia.Protobufs.WifiProfile.Types.NetworkType) input.ReadEnum();
            break;
          }
          case 96: {
            mode_ = (global::PrideTia.Protobufs.WifiProfile.Types.InfrastructureMode) input.ReadEnum();
            break;
          }
          case 104: {
            securityType_ = (global::PrideTia.Protobufs.WifiProfile.Types.SecurityType) input.ReadEnum();
            break;
          }
          case 114: {
            // Like Ssid, the key is read as a length-prefixed UTF-8 string under tag 114.
            SecurityKey = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      public enum IPAssign {
        /// <summary>
        /// OriginalName keeps the member's spelling from the schema. The JSON formatter uses that
        /// name for enum values.
        /// </summary>
        [pbr::OriginalName("DHCP")] Dhcp = 0,
        [pbr::OriginalName("STATIC")] Static = 1,
      }

      public enum InfrastructureMode {
        [pbr::OriginalName("SOFT_AP")] SoftAp = 0,
        [pbr::OriginalName("STA")] Sta = 1,
      }

      /// <summary>
      /// Has four members numbered 0 to 3. AdhocJoiner, at 0, is the value a profile has when tag
      /// 88 is missing.
      /// </summary>
      public enum NetworkType {
        [pbr::OriginalName("ADHOC_JOINER")] AdhocJoiner = 0,
        [pbr::OriginalName("ADHOC_CREATOR")] AdhocCreator = 1,
        [pbr::OriginalName("INFRASTRUCTURE")] Infrastructure = 2,
        [pbr::OriginalName("WIFI_DIRECT")] WifiDirect = 3,
      }

      /// <summary>
      /// None, at 0, is the default. Since WriteTo skips it, a profile without security never sends
      /// tag 104.
      /// </summary>
      public enum SecurityType {
        [pbr::OriginalName("NONE")] None = 0,
        [pbr::OriginalName("WPA")] Wpa = 1,
        [pbr::OriginalName("WPA2")] Wpa2 = 2,
        [pbr::OriginalName("WEP")] Wep = 3,
      }

    }
    #endregion

  }

  /// <summary>
  /// Wraps a repeated WifiProfile field numbered 1 so that a sequence of profiles can travel as one
  /// message. It follows the same read, write, size and merge pattern as KeyList.
  /// </summary>
  public sealed class WifiProfileList : pb::IMessage<WifiProfileList> {
    private static readonly pb::MessageParser<WifiProfileList> _parser = new pb::MessageParser<WifiProfileList>(() => new WifiProfileList());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Tag 10 is field 1 with wire type 2. Each profile is written as a nested message with its own
    /// length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::PrideTia.Protobufs.WifiProfile> _repeated_profiles_codec
        = pb::FieldCodec.ForMessage(10, global::PrideTia.Protobufs.WifiProfile.Parser);
    /// <summary>
    /// The reference is readonly, so callers edit the list through Profiles. Only the copy
    /// constructor assigns a different list.
    /// </summary>
    private readonly pbc::RepeatedField<global::PrideTia.Protobufs.WifiProfile> profiles_ = new pbc::RepeatedField<global::PrideTia.Protobufs.WifiProfile>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WifiProfileList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns entry 6 of the message types listed by the shared CommonReflection descriptor. The
      // index must name this same message there.
      get { return global::PrideTia.Protobufs.CommonReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WifiProfileList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WifiProfileList(WifiProfileList other) : this() {
      // Cloning gives the copy its own list, so adding or removing profiles in one does not affect
      // the other.
      profiles_ = other.profiles_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WifiProfileList Clone() {
      return new WifiProfileList(this);
    }

    /// <summary>Field number for the "profiles" field.</summary>
    public const int ProfilesFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::PrideTia.Protobufs.WifiProfile> Profiles {
      get { return profiles_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WifiProfileList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WifiProfileList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are equal only when they hold equal profiles in the same order.
      if(!profiles_.Equals(other.profiles_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= profiles_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, so an empty WifiProfileList with no unknown fields encodes
      // to zero bytes.
      profiles_.WriteTo(output, _repeated_profiles_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each profile, adds one tag byte, the length prefix and that profile's own
      // CalculateSize result.
      size += profiles_.CalculateSize(_repeated_profiles_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WifiProfileList other) {
      if (other == null) {
        return;
      }
      // Appends the other list's profiles after the existing ones. Merging never removes entries
      // and does not combine duplicates.
      profiles_.Add(other.profiles_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 entry is parsed by WifiProfile.Parser into a new profile and appended.
            // Fields inside it follow WifiProfile's own MergeFrom rules.
            profiles_.AddEntriesFrom(input, _repeated_profiles_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
