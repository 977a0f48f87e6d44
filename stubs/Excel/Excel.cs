// SKELETON, to be replaced by the Excel stand-in
namespace Microsoft.Office.Interop.Excel { public class Range{} public enum XlVAlign{a} public enum XlSaveAsAccessMode{a} public enum XlBorderWeight{a} public class Worksheet{} public class ApplicationClass{} public class Application{} }
