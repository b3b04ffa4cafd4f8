#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ObteLin.Protobuf.Ucfg {

  /// <summary>Holder for reflection information generated from ucfg.proto</summary>
  public static class UcfgReflection {
    #region Descriptor
    /// <summary>File descriptor for ucfg.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The CLR runs the static constructor before this getter's first call, so callers never see
      // the field unset unless that constructor threw.
      get { return descriptor; }
    }
    /// <summary>
    /// This field is assigned once, in the static constructor, and is not written anywhere else in
    /// this class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once per application domain, and other threads wait until it finishes. If
    /// it throws, for example on bad Base64 or a descriptor that does not match the type table,
    /// later uses of the class fail with TypeInitializationException.
    /// </summary>
    static UcfgReflection() {
      // The string pieces are joined and then decoded into the raw bytes of the serialized file
      // descriptor. Convert.FromBase64String throws FormatException if the joined text is not
      // valid Base64, so the pieces must be kept intact and in order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgp1Y2ZnLnByb3RvIpQBCgRVQ0ZHEhAKCG1ldGhvZElkGAEgASgJEhsKCGxv",
            "Y2F0aW9uGAIgASgLMgkuTG9jYXRpb24SEgoKcGFyYW1ldGVycxgDIAMoCRIP",
            "CgdlbnRyaWVzGAQgAygJEiAKC2Jhc2ljQmxvY2tzGAUgAygLMgsuQmFzaWNC",
            "bG9jaxIWCg5zdXBwb3J0T2JqZWN0cxgGIAEoCCKWAQoKQmFzaWNCbG9jaxIK",
            "CgJpZBgBIAEoCRIbCghsb2NhdGlvbhgCIAEoCzIJLkxvY2F0aW9uEiIKDGlu",
            "c3RydWN0aW9ucxgDIAMoCzIMLkluc3RydWN0aW9uEhYKA3JldBgEIAEoCzIH",
            "LlJldHVybkgAEhUKBGp1bXAYBSABKAsyBS5KdW1wSABCDAoKdGVybWluYXRv",
            "ciJaCgtJbnN0cnVjdGlvbhIhCgphc3NpZ25jYWxsGAEgASgLMgsuQXNzaWdu",
            "Q2FsbEgAEh8KCW5ld09iamVjdBgCIAEoCzIKLk5ld09iamVjdEgAQgcKBWlu",
            "c3RyIqQBCgpBc3NpZ25DYWxsEhsKCGxvY2F0aW9uGAEgASgLMgkuTG9jYXRp",
            "b24SHQoIdmFyaWFibGUYAiABKAsyCS5WYXJpYWJsZUgAEiMKC2ZpZWxkQWNj",
            "ZXNzGAMgASgLMgwuRmllbGRBY2Nlc3NIABIQCghtZXRob2RJZBgEIAEoCRIZ",
            "CgRhcmdzGAUgAygLMgsuRXhwcmVzc2lvbkIICgZ0YXJnZXQihAEKCU5ld09i",
            "amVjdBIbCghsb2NhdGlvbhgBIAEoCzIJLkxvY2F0aW9uEh0KCHZhcmlhYmxl",
            "GAIgASgLMgkuVmFyaWFibGVIABIjCgtmaWVsZEFjY2VzcxgDIAEoCzIMLkZp",
            "ZWxkQWNjZXNzSAASDAoEdHlwZRgEIAEoCUIICgZ0YXJnZXQiTgoGUmV0dXJu",
            "EhsKCGxvY2F0aW9uGAEgASgLMgkuTG9jYXRpb24SJwoScmV0dXJuZWRFeHBy",
            "ZXNzaW9uGAIgASgLMgsuRXhwcmVzc2lvbiIcCgRKdW1wEhQKDGRlc3RpbmF0",
            "aW9ucxgBIAMoCSKnAQoKRXhwcmVzc2lvbhIYCgN2YXIYASABKAsyCS5WYXJp",
            "YWJsZUgAEhoKBWNvbnN0GAIgASgLMgkuQ29uc3RhbnRIABIVCgR0aGlzGAMg",
            "ASgLMgUuVGhpc0gAEh8KCWNsYXNzbmFtZRgEIAEoCzIKLkNsYXNzTmFtZUgA",
            "EiMKC2ZpZWxkQWNjZXNzGAUgASgLMgwuRmllbGRBY2Nlc3NIAEIGCgRleHBy",
            "IhgKCFZhcmlhYmxlEgwKBG5hbWUYASABKAkiGQoIQ29uc3RhbnQSDQoFdmFs",
            "dWUYASABKAkiBgoEVGhpcyIeCglDbGFzc05hbWUSEQoJY2xhc3NuYW1lGAEg",
            "ASgJIogBCgtGaWVsZEFjY2VzcxIbCgZvYmplY3QYASABKAsyCS5WYXJpYWJs",
            "ZUgAEhUKBHRoaXMYAiABKAsyBS5UaGlzSAASHwoJY2xhc3NuYW1lGAMgASgL",
            "MgouQ2xhc3NOYW1lSAASGAoFZmllbGQYBCABKAsyCS5WYXJpYWJsZUIKCghl",
            "eHByX29iaiJuCghMb2NhdGlvbhIOCgZmaWxlSWQYASABKAkSEQoJc3RhcnRM",
            "aW5lGAIgASgFEhcKD3N0YXJ0TGluZU9mZnNldBgDIAEoBRIPCgdlbmRMaW5l",
            "GAQgASgFEhUKDWVuZExpbmVPZmZzZXQYBSABKAVCOQoXb3JnLnNvbmFyLnVj",
            "ZmcucHJvdG9idWZIAaoCG1NvbmFyQW5hbHl6ZXIuUHJvdG9idWYuVWNmZ2IG",
            "cHJvdG8z"));
      // The empty FileDescriptor array declares that this file has no dependencies on other proto
      // files, and the leading null means it has no top-level enums. The runtime pairs the entries
      // below with the file's messages by position, so their order must follow the declaration
      // order inside the descriptor. Each entry gives the CLR type, its parser, its property names
      // in field order, and its oneof names. For instance, BasicBlock lists five properties and
      // the oneof Terminator, This passes null because it has no fields, and Location lists five
      // properties and no oneofs.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.UCFG), global::ObteLin.Protobuf.Ucfg.UCFG.Parser, new[]{ "MethodId", "Location", "Parameters", "Entries", "BasicBlocks", "SupportObjects" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.BasicBlock), global::ObteLin.Protobuf.Ucfg.BasicBlock.Parser, new[]{ "Id", "Location", "Instructions", "Ret", "Jump" }, new[]{ "Terminator" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Instruction), global::ObteLin.Protobuf.Ucfg.Instruction.Parser, new[]{ "Assigncall", "NewObject" }, new[]{ "Instr" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.AssignCall), global::ObteLin.Protobuf.Ucfg.AssignCall.Parser, new[]{ "Location", "Variable", "FieldAccess", "MethodId", "Args" }, new[]{ "Target" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.NewObject), global::ObteLin.Protobuf.Ucfg.NewObject.Parser, new[]{ "Location", "Variable", "FieldAccess", "Type" }, new[]{ "Target" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Return), global::ObteLin.Protobuf.Ucfg.Return.Parser, new[]{ "Location", "ReturnedExpression" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Jump), global::ObteLin.Protobuf.Ucfg.Jump.Parser, new[]{ "Destinations" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Expression), global::ObteLin.Protobuf.Ucfg.Expression.Parser, new[]{ "Var", "Const", "This", "Classname", "FieldAccess" }, new[]{ "Expr" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Variable), global::ObteLin.Protobuf.Ucfg.Variable.Parser, new[]{ "Name" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Constant), global::ObteLin.Protobuf.Ucfg.Constant.Parser, new[]{ "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.This), global::ObteLin.Protobuf.Ucfg.This.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.ClassName), global::ObteLin.Protobuf.Ucfg.ClassName.Parser, new[]{ "Classname" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.FieldAccess), global::ObteLin.Protobuf.Ucfg.FieldAccess.Parser, new[]{ "Object", "This", "Classname", "Field" }, new[]{ "ExprObj" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ObteLin.Protobuf.Ucfg.Location), global::ObteLin.Protobuf.Ucfg.Location.Parser, new[]{ "FileId", "StartLine", "StartLineOffset", "EndLine", "EndLineOffset" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
