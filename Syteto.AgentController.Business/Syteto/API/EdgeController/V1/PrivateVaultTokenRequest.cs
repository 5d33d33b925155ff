/*
 * Defines two protocol buffer messages. The outer request carries a token string as field 1 and an
 * optional nested message as field 2. The nested message carries six scalar settings: role, a TLS
 * flag, a host, a port, a namespace and an authentication path. Each message writes, sizes,
 * parses, merges, clones and compares its fields through the same proto3 rule: a field at its
 * default value (empty string, false, 0 or null) is neither written nor counted nor merged. Tags
 * the code does not recognise are kept in an unknown-field set, so they survive a parse and write
 * round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Syteto.API.EdgeController.V1 {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PrivateVaultTokenRequest : pb::IMessage<PrivateVaultTokenRequest>
      , pb::IBufferMessage
    {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty request for each parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<PrivateVaultTokenRequest> _parser = new pb::MessageParser<PrivateVaultTokenRequest>(() => new PrivateVaultTokenRequest());
    /// <summary>
    /// Stays null until parsing or merging meets a tag this class does not handle; writing, sizing,
    /// hashing and equality all check it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PrivateVaultTokenRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves to the first message type in the schema's reflection descriptor, so the index
      // must match that message's position in the schema.
      get { return global::Syteto.API.EdgeController.V1.AgentcontrollerReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PrivateVaultTokenRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PrivateVaultTokenRequest(PrivateVaultTokenRequest other) : this() {
      // Strings are immutable, so sharing the reference is enough here, while the nested message
      // below is cloned so that changes to the copy do not reach the source.
      sytetoOidcToken_ = other.sytetoOidcToken_;
      credentialProviderDetails_ = other.credentialProviderDetails_ != null ? other.credentialProviderDetails_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PrivateVaultTokenRequest Clone() {
      return new PrivateVaultTokenRequest(this);
    }

    /// <summary>Field number for the "syteto_oidc_token" field.</summary>
    public const int SytetoOidcTokenFieldNumber = 1;
    private string sytetoOidcToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string SytetoOidcToken {
      get { return sytetoOidcToken_; }
      set {
        // A null value throws rather than being stored, so the getter never returns null and
        // callers can read Length without a null check; use an empty string to mean absent.
        sytetoOidcToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "credential_provider_details" field.</summary>
    public const int CredentialProviderDetailsFieldNumber = 2;
    private global::Syteto.API.EdgeController.V1.PrivateVaultTokenRequest.Types.CredentialProviderDetails credentialProviderDetails_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Syteto.API.EdgeController.V1.PrivateVaultTokenRequest.Types.CredentialProviderDetails CredentialProviderDetails {
      get { return credentialProviderDetails_; }
      set {
        // Unlike the string field, null is accepted and means the nested message is absent; it is
        // then skipped when writing, sizing and hashing.
        credentialProviderDetails_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PrivateVaultTokenRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PrivateVaultTokenRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String inequality is ordinal and by value, so two separately parsed requests with the same
      // token compare equal.
      if (SytetoOidcToken != other.SytetoOidcToken) return false;
      // object.Equals is used because either side may be null; two absent nested messages count as
      // equal, and two present ones compare field by field.
      if (!object.Equals(CredentialProviderDetails, other.CredentialProviderDetails)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Fields at their default value are left out of the XOR, so a message with everything empty
      // hashes to 1 and equal messages always hash alike.
      int hash = 1;
      if (SytetoOidcToken.Length != 0) hash ^= SytetoOidcToken.GetHashCode();
      if (credentialProviderDetails_ != null) hash ^= CredentialProviderDetails.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (SytetoOidcToken.Length != 0) {
        // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1 << 3)
        // | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(SytetoOidcToken);
      }
      if (credentialProviderDetails_ != null) {
        // Tag 18 is (2 << 3) | 2, field 2 as a length-delimited embedded message; WriteMessage
        // writes the nested length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(CredentialProviderDetails);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known ones, which keeps data from a newer schema
        // through a read and write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (SytetoOidcToken.Length != 0) {
        // Each tag fits in one byte because the field numbers are below 16. A three-character
        // ASCII token costs 1 tag byte, 1 length byte and 3 data bytes, 5 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SytetoOidcToken);
      }
      if (credentialProviderDetails_ != null) {
        // ComputeMessageSize includes the nested length prefix, so this must stay in step with
        // what WriteMessage emits above.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CredentialProviderDetails);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PrivateVaultTokenRequest other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // An empty token in the source does not clear a set token here; merging can only overwrite
      // with a non-empty value.
      if (other.SytetoOidcToken.Length != 0) {
        SytetoOidcToken = other.SytetoOidcToken;
      }
      if (other.credentialProviderDetails_ != null) {
        // The nested message is merged into an existing instance, or a new one, rather than
        // replaced, so fields set only on this side survive the merge.
        if (credentialProviderDetails_ == null) {
          CredentialProviderDetails = new global::Syteto.API.EdgeController.V1.PrivateVaultTokenRequest.Types.CredentialProviderDetails();
        }
        CredentialProviderDetails.MergeFrom(other.CredentialProviderDetails);
      }
      // Unknown fields from both sides are combined rather than one side winning.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage hands parsing to InternalMergeFrom below, so fields already set on this
      // instance are overwritten or merged, not reset first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag is kept, including a known field number arriving with a different wire
            // type, since its tag value then differs from 10 or 18.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, the last value read wins.
            SytetoOidcToken = input.ReadString();
            break;
          }
          case 18: {
            // A repeated field 2 is merged into the instance already built instead of replacing
            // it, matching MergeFrom(PrivateVaultTokenRequest).
            if (credentialProviderDetails_ == null) {
              CredentialProviderDetails = new global::Syteto.API.EdgeController.V1.PrivateVaultTokenRequest.Types.CredentialProviderDetails();
            }
            input.ReadMessage(CredentialProviderDetails);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PrivateVaultTokenRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Nested message with six scalar fields, each kept at its proto3 default until set and
      /// skipped on the wire when it still holds that default.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public sealed class CredentialProviderDetails : pb::IMessage<CredentialProviderDetails>
          , pb::IBufferMessage
        {
        /// <summary>
        /// Parser for the nested type; like the outer one it starts each parse from a new empty
        /// instance.
        /// </summary>
        private static readonly pb::MessageParser<CredentialProviderDetails> _parser = new pb::MessageParser<CredentialProviderDetails>(() => new CredentialProviderDetails());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<CredentialProviderDetails> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Taken as the first nested type under the outer request's descriptor, so it depends on
          // that declaration order.
          get { return global::Syteto.API.EdgeController.V1.PrivateVaultTokenRequest.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public CredentialProviderDetails() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public CredentialProviderDetails(CredentialProviderDetails other) : this() {
          // All six fields are strings or value types, so copying them field by field is a full
          // copy; only the unknown-field set needs its own clone.
          role_ = other.role_;
          tls_ = other.tls_;
          vaultHost_ = other.vaultHost_;
          port_ = other.port_;
          namespace_ = other.namespace_;
          authenticationPath_ = other.authenticationPath_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public CredentialProviderDetails Clone() {
          return new CredentialProviderDetails(this);
        }

        /// <summary>Field number for the "role" field.</summary>
        public const int RoleFieldNumber = 1;
        private string role_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public string Role {
          get { return role_; }
          set {
            // Null throws here and in the other string setters, so every string field is non-null
            // and an empty string stands for unset.
            role_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "tls" field.</summary>
        public const int TlsFieldNumber = 2;
        private bool tls_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Tls {
          get { return tls_; }
          set {
            // false is the default and is never written, so false cannot be told apart from a flag
            // that was never set.
            tls_ = value;
          }
        }

        /// <summary>Field number for the "vault_host" field.</summary>
        public const int VaultHostFieldNumber = 3;
        private string vaultHost_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public string VaultHost {
          get { return vaultHost_; }
          set {
            vaultHost_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "port" field.</summary>
        public const int PortFieldNumber = 4;
        private int port_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int Port {
          get { return port_; }
          set {
            // Any int is accepted; 0 is the default, so port 0 is never written and reads back the
            // same as an unset port.
            port_ = value;
          }
        }

        /// <summary>Field number for the "namespace" field.</summary>
        public const int NamespaceFieldNumber = 5;
        private string namespace_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public string Namespace {
          get { return namespace_; }
          set {
            namespace_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "authentication_path" field.</summary>
        public const int AuthenticationPathFieldNumber = 6;
        private string authenticationPath_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public string AuthenticationPath {
          get { return authenticationPath_; }
          set {
            authenticationPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as CredentialProviderDetails);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(CredentialProviderDetails other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Every field is compared, defaults included, so a message with Port set to 0 equals one
          // that never set Port.
          if (Role != other.Role) return false;
          if (Tls != other.Tls) return false;
          if (VaultHost != other.VaultHost) return false;
          if (Port != other.Port) return false;
          if (Namespace != other.Namespace) return false;
          if (AuthenticationPath != other.AuthenticationPath) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (Role.Length != 0) hash ^= Role.GetHashCode();
          // Fields only join the hash when they differ from their default, in line with Equals
          // treating default and unset as the same.
          if (Tls != false) hash ^= Tls.GetHashCode();
          if (VaultHost.Length != 0) hash ^= VaultHost.GetHashCode();
          if (Port != 0) hash ^= Port.GetHashCode();
          if (Namespace.Length != 0) hash ^= Namespace.GetHashCode();
          if (AuthenticationPath.Length != 0) hash ^= AuthenticationPath.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Role.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Role);
          }
          if (Tls != false) {
            // Tag 16 is (2 << 3) | 0, field 2 as a varint; a bool is encoded as a single byte.
            output.WriteRawTag(16);
            output.WriteBool(Tls);
          }
          if (VaultHost.Length != 0) {
            // Tags 26, 42 and 50 are fields 3, 5 and 6 with wire type 2: (3 << 3) | 2 = 26, (5 <<
            // 3) | 2 = 42, (6 << 3) | 2 = 50.
            output.WriteRawTag(26);
            output.WriteString(VaultHost);
          }
          if (Port != 0) {
            // Tag 32 is (4 << 3) | 0, field 4 as a varint.
            output.WriteRawTag(32);
            output.WriteInt32(Port);
          }
          if (Namespace.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(Namespace);
          }
          if (AuthenticationPath.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(AuthenticationPath);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Role.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Role);
          }
          if (Tls != false) {
            // One tag byte plus one byte for the encoded true value.
            size += 1 + 1;
          }
          if (VaultHost.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(VaultHost);
          }
          if (Port != 0) {
            // Varint length grows with the value: port 443 needs 2 bytes, 3 with its tag, while a
            // negative int32 is sign-extended and takes 10 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
          }
          if (Namespace.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Namespace);
          }
          if (AuthenticationPath.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AuthenticationPath);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          // The total must match exactly what InternalWriteTo emits, because callers use it to
          // size output buffers and the outer message's length prefix.
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(CredentialProviderDetails other) {
          if (other == null) {
            return;
          }
          if (other.Role.Length != 0) {
            Role = other.Role;
          }
          // Only a true flag is copied, so merging can turn Tls on but never off; the same one-way
          // rule holds for a zero port and for empty strings.
          if (other.Tls != false) {
            Tls = other.Tls;
          }
          if (other.VaultHost.Length != 0) {
            VaultHost = other.VaultHost;
          }
          if (other.Port != 0) {
            Port = other.Port;
          }
          if (other.Namespace.Length != 0) {
            Namespace = other.Namespace;
          }
          if (other.AuthenticationPath.Length != 0) {
            AuthenticationPath = other.AuthenticationPath;
          }
          // Runs even when every known field was at its default, so unknown data from the source
          // is still carried over.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Same loop as the outer parser; a zero tag marks the end of this message's bytes,
          // bounded by the length prefix the outer ReadMessage set.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Unrecognised tags, or a known field number with an unexpected wire type, go to
                // the unknown-field set instead of failing the parse.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // Each scalar case assigns directly, so a repeated field number overwrites the
                // earlier value: the last occurrence wins.
                Role = input.ReadString();
                break;
              }
              case 16: {
                Tls = input.ReadBool();
                break;
              }
              case 26: {
                VaultHost = input.ReadString();
                break;
              }
              case 32: {
                // The value is read as a plain varint int32; a wire value that was sign-extended
                // to 10 bytes reads back as the same negative number.
                Port = input.ReadInt32();
                break;
              }
              case 42: {
                Namespace = input.ReadString();
                break;
              }
              case 50: {
                AuthenticationPath = input.ReadString();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
