namespace Lorbefen.MediaGis.StringManager {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorbefen.MediaGis.StringManager.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddarcAction_ArcCenterPoint {
            get {
                return ResourceManager.GetString("AddarcAction_ArcCenterPoint", resourceCulture);
            }
        }
        
        public static string AddarcAction_EndArcPoint {
            get {
                return ResourceManager.GetString("AddarcAction_EndArcPoint", resourceCulture);
            }
        }
        
        public static string AddarcAction_EndPoint {
            get {
                return ResourceManager.GetString("AddarcAction_EndPoint", resourceCulture);
            }
        }
        
        public static string AddarcAction_NextPoint {
            get {
                return ResourceManager.GetString("AddarcAction_NextPoint", resourceCulture);
            }
        }

        public static string AddarcAction_SecondPoint {
            get {
                return ResourceManager.GetString("AddarcAction_SecondPoint", resourceCulture);
            }
        }

        public static string AddarcAction_Tangent {
            get {
                return ResourceManager.GetString("AddarcAction_Tangent", resourceCulture);
            }
        }

        public static string AddarcAction_WrongDouble {
            get {
                return ResourceManager.GetString("AddarcAction_WrongDouble", resourceCulture);
            }
        }

        public static string AddInPlaceTextAction_ClickPoint {
            get {
                return ResourceManager.GetString("AddInPlaceTextAction_ClickPoint", resourceCulture);
            }
        }
        
        public static string AddShapeAction_FirstPoint {
            get {
                return ResourceManager.GetString("AddShapeAction_FirstPoint", resourceCulture);
            }
        }
        
        public static string AddShapeAction_Info {
            get {
                return ResourceManager.GetString("AddShapeAction_Info", resourceCulture);
            }
        }

        public static string AddShapeAction_NeedMorePoints {
            get {
                return ResourceManager.GetString("AddShapeAction_NeedMorePoints", resourceCulture);
            }
        }

        public static string AddShapeAction_NextPoint {
            get {
                return ResourceManager.GetString("AddShapeAction_NextPoint", resourceCulture);
            }
        }

        public static string BinaryOp_NotUnary {
            get {
                return ResourceManager.GetString("BinaryOp_NotUnary", resourceCulture);
            }
        }
        
        public static string BreakAction_CannotBreak {
            get {
                return ResourceManager.GetString("BreakAction_CannotBreak", resourceCulture);
            }
        }

        public static string BreakAction_NoShape {
            get {
                return ResourceManager.GetString("BreakAction_NoShape", resourceCulture);
            }
        }

        public static string BreakAction_PickSame {
            get {
                return ResourceManager.GetString("BreakAction_PickSame", resourceCulture);
            }
        }
        
        public static string BreakAction_SelectFirst {
            get {
                return ResourceManager.GetString("BreakAction_SelectFirst", resourceCulture);
            }
        }
        
        public static string BreakAction_SelectSecond {
            get {
                return ResourceManager.GetString("BreakAction_SelectSecond", resourceCulture);
            }
        }
        
        public static string BufferAction_Radius {
            get {
                return ResourceManager.GetString("BufferAction_Radius", resourceCulture);
            }
        }

        public static string BufferAction_RefFirstPoint {
            get {
                return ResourceManager.GetString("BufferAction_RefFirstPoint", resourceCulture);
            }
        }
        
        public static string Cad_InvalidRecord {
            get {
                return ResourceManager.GetString("Cad_InvalidRecord", resourceCulture);
            }
        }
        
        public static string Cad_Loading {
            get {
                return ResourceManager.GetString("Cad_Loading", resourceCulture);
            }
        }
        
        public static string Cad_Saving {
            get {
                return ResourceManager.GetString("Cad_Saving", resourceCulture);
            }
        }

        public static string Cad_WrongFile {
            get {
                return ResourceManager.GetString("Cad_WrongFile", resourceCulture);
            }
        }
        
        public static string ChangeOriginAction_Click {
            get {
                return ResourceManager.GetString("ChangeOriginAction_Click", resourceCulture);
            }
        }

        public static string CircleSelAction_ClickCenter {
            get {
                return ResourceManager.GetString("CircleSelAction_ClickCenter", resourceCulture);
            }
        }
        
        public static string ClipShapeAction_ClickShape {
            get {
                return ResourceManager.GetString("ClipShapeAction_ClickShape", resourceCulture);
            }
        }
        
        public static string ClipShapeAction_NoShape {
            get {
                return ResourceManager.GetString("ClipShapeAction_NoShape", resourceCulture);
            }
        }
        
        public static string Commander_Command {
            get {
                return ResourceManager.GetString("Commander_Command", resourceCulture);
            }
        }

        public static string Commander_DataSourceWrong {
            get {
                return ResourceManager.GetString("Commander_DataSourceWrong", resourceCulture);
            }
        }

        public static string Commander_ErrorsDetected {
            get {
                return ResourceManager.GetString("Commander_ErrorsDetected", resourceCulture);
            }
        }

        public static string Commander_NoCurrentLayer {
            get {
                return ResourceManager.GetString("Commander_NoCurrentLayer", resourceCulture);
            }
        }
        
        public static string Commander_Unknown {
            get {
                return ResourceManager.GetString("Commander_Unknown", resourceCulture);
            }
        }

        public static string Database_CannotGroup {
            get {
                return ResourceManager.GetString("Database_CannotGroup", resourceCulture);
            }
        }
        
        public static string Database_IsNotClosed {
            get {
                return ResourceManager.GetString("Database_IsNotClosed", resourceCulture);
            }
        }
        
        public static string Database_LayerNotFound {
            get {
                return ResourceManager.GetString("Database_LayerNotFound", resourceCulture);
            }
        }

        public static string DataSource_NoMultiPart {
            get {
                return ResourceManager.GetString("DataSource_NoMultiPart", resourceCulture);
            }
        }

        public static string DataSource_NotClosed {
            get {
                return ResourceManager.GetString("DataSource_NotClosed", resourceCulture);
            }
        }
        
        public static string DefaultAction_NumSelShapes {
            get {
                return ResourceManager.GetString("DefaultAction_NumSelShapes", resourceCulture);
            }
        }
        
        public static string DefaultAction_SelInfo {
            get {
                return ResourceManager.GetString("DefaultAction_SelInfo", resourceCulture);
            }
        }
        
        public static string DelVertexAction_ClickVertex {
            get {
                return ResourceManager.GetString("DelVertexAction_ClickVertex", resourceCulture);
            }
        }
        
        public static string DesignPage_OutOfRange {
            get {
                return ResourceManager.GetString("DesignPage_OutOfRange", resourceCulture);
            }
        }
        
        public static string DragDropAction_FromPoint {
            get {
                return ResourceManager.GetString("DragDropAction_FromPoint", resourceCulture);
            }
        }
        
        public static string DragDropAction_MoveTo {
            get {
                return ResourceManager.GetString("DragDropAction_MoveTo", resourceCulture);
            }
        }
        
        public static string DragDropAction_SelectShape {
            get {
                return ResourceManager.GetString("DragDropAction_SelectShape", resourceCulture);
            }
        }

        public static string DrawArcAction_Center {
            get {
                return ResourceManager.GetString("DrawArcAction_Center", resourceCulture);
            }
        }
        
        public static string DrawArcAction_FirstArcEnd {
            get {
                return ResourceManager.GetString("DrawArcAction_FirstArcEnd", resourceCulture);
            }
        }

        public static string DrawArcAction_Info {
            get {
                return ResourceManager.GetString("DrawArcAction_Info", resourceCulture);
            }
        }

        public static string DrawArcAction_Radius {
            get {
                return ResourceManager.GetString("DrawArcAction_Radius", resourceCulture);
            }
        }

        public static string DrawArcAction_SecondPoint {
            get {
                return ResourceManager.GetString("DrawArcAction_SecondPoint", resourceCulture);
            }
        }
        
        public static string DrawArcAction_SweepAngle {
            get {
                return ResourceManager.GetString("DrawArcAction_SweepAngle", resourceCulture);
            }
        }
        
        public static string DrawArcAction_ThirdPoint {
            get {
                return ResourceManager.GetString("DrawArcAction_ThirdPoint", resourceCulture);
            }
        }

        public static string DrawPolygonAction_DefineCenter {
            get {
                return ResourceManager.GetString("DrawPolygonAction_DefineCenter", resourceCulture);
            }
        }

        public static string DrawPolygonAction_DefineRadius {
            get {
                return ResourceManager.GetString("DrawPolygonAction_DefineRadius", resourceCulture);
            }
        }
        
        public static string DrawPolygonAction_NumSides {
            get {
                return ResourceManager.GetString("DrawPolygonAction_NumSides", resourceCulture);
            }
        }
        
        public static string DrawPolygonAction_Options {
            get {
                return ResourceManager.GetString("DrawPolygonAction_Options", resourceCulture);
            }
        }
        
        public static string DropSelAction_ClickPoint {
            get {
                return ResourceManager.GetString("DropSelAction_ClickPoint", resourceCulture);
            }
        }

        public static string Expression_Bool {
            get {
                return ResourceManager.GetString("Expression_Bool", resourceCulture);
            }
        }

        public static string Expression_CaseNotBool {
            get {
                return ResourceManager.GetString("Expression_CaseNotBool", resourceCulture);
            }
        }

        public static string Expression_ErrASCIIArgument {
            get {
                return ResourceManager.GetString("Expression_ErrASCIIArgument", resourceCulture);
            }
        }
        
        public static string Expression_ErrThirdParam {
            get {
                return ResourceManager.GetString("Expression_ErrThirdParam", resourceCulture);
            }
        }
        
        public static string Expression_FieldWrongParams {
            get {
                return ResourceManager.GetString("Expression_FieldWrongParams", resourceCulture);
            }
        }

        public static string Expression_IfInvalid {
            get {
                return ResourceManager.GetString("Expression_IfInvalid", resourceCulture);
            }
        }

        public static string Expression_InvalidParams {
            get {
                return ResourceManager.GetString("Expression_InvalidParams", resourceCulture);
            }
        }
        
        public static string Expression_NotRelationalOp {
            get {
                return ResourceManager.GetString("Expression_NotRelationalOp", resourceCulture);
            }
        }
        
        public static string Expression_NotSimpleBinary {
            get {
                return ResourceManager.GetString("Expression_NotSimpleBinary", resourceCulture);
            }
        }

        public static string Expression_OpIncompatible {
            get {
                return ResourceManager.GetString("Expression_OpIncompatible", resourceCulture);
            }
        }
        
        public static string Expression_ParseError {
            get {
                return ResourceManager.GetString("Expression_ParseError", resourceCulture);
            }
        }
        
        public static string Expression_Then {
            get {
                return ResourceManager.GetString("Expression_Then", resourceCulture);
            }
        }

        public static string Expression_WrongArgs {
            get {
                return ResourceManager.GetString("Expression_WrongArgs", resourceCulture);
            }
        }
        
        public static string Expression_WrongFloat {
            get {
                return ResourceManager.GetString("Expression_WrongFloat", resourceCulture);
            }
        }

        public static string Expression_WrongForBool {
            get {
                return ResourceManager.GetString("Expression_WrongForBool", resourceCulture);
            }
        }
        
        public static string Expression_WrongInt {
            get {
                return ResourceManager.GetString("Expression_WrongInt", resourceCulture);
            }
        }

        public static string Expression_WrongLayer {
            get {
                return ResourceManager.GetString("Expression_WrongLayer", resourceCulture);
            }
        }

        public static string Expression_WrongString {
            get {
                return ResourceManager.GetString("Expression_WrongString", resourceCulture);
            }
        }
        
        public static string ExtendAction_CannotExtend {
            get {
                return ResourceManager.GetString("ExtendAction_CannotExtend", resourceCulture);
            }
        }
        
        public static string ExtendAction_CannotExtendSegment {
            get {
                return ResourceManager.GetString("ExtendAction_CannotExtendSegment", resourceCulture);
            }
        }
        
        public static string ExtendAction_NoEdge {
            get {
                return ResourceManager.GetString("ExtendAction_NoEdge", resourceCulture);
            }
        }
        
        public static string ExtendAction_OnlyOne {
            get {
                return ResourceManager.GetString("ExtendAction_OnlyOne", resourceCulture);
            }
        }
        
        public static string ExtendAction_SelectShape {
            get {
                return ResourceManager.GetString("ExtendAction_SelectShape", resourceCulture);
            }
        }

        public static string FilletAction_CannotFillet {
            get {
                return ResourceManager.GetString("FilletAction_CannotFillet", resourceCulture);
            }
        }
        
        public static string FilletAction_NonContiguous {
            get {
                return ResourceManager.GetString("FilletAction_NonContiguous", resourceCulture);
            }
        }
        
        public static string FilletAction_PickShape {
            get {
                return ResourceManager.GetString("FilletAction_PickShape", resourceCulture);
            }
        }
        
        public static string FilletAction_SelectFirst {
            get {
                return ResourceManager.GetString("FilletAction_SelectFirst", resourceCulture);
            }
        }
        
        public static string FilletAction_SelectSecond {
            get {
                return ResourceManager.GetString("FilletAction_SelectSecond", resourceCulture);
            }
        }
        
        public static string GuidelineAction_Coord {
            get {
                return ResourceManager.GetString("GuidelineAction_Coord", resourceCulture);
            }
        }
        
        public static string Import_CannotCreate {
            get {
                return ResourceManager.GetString("Import_CannotCreate", resourceCulture);
            }
        }
        
        public static string Import_NoCurrentLayer {
            get {
                return ResourceManager.GetString("Import_NoCurrentLayer", resourceCulture);
            }
        }

        public static string InsertVertexAction_ClickShape {
            get {
                return ResourceManager.GetString("InsertVertexAction_ClickShape", resourceCulture);
            }
        }
        
        public static string Layer_RebuildTree {
            get {
                return ResourceManager.GetString("Layer_RebuildTree", resourceCulture);
            }
        }
        
        public static string Layer_UpdatingExtension {
            get {
                return ResourceManager.GetString("Layer_UpdatingExtension", resourceCulture);
            }
        }

        public static string Layer_WrongExpression {
            get {
                return ResourceManager.GetString("Layer_WrongExpression", resourceCulture);
            }
        }
        
        public static string MapShape_WrongCorner {
            get {
                return ResourceManager.GetString("MapShape_WrongCorner", resourceCulture);
            }
        }
        
        public static string MeasuresAction_Info {
            get {
                return ResourceManager.GetString("MeasuresAction_Info", resourceCulture);
            }
        }
        
        public static string MeasuresAction_Info2 {
            get {
                return ResourceManager.GetString("MeasuresAction_Info2", resourceCulture);
            }
        }

        public static string MoveGuidelineAction_Move {
            get {
                return ResourceManager.GetString("MoveGuidelineAction_Move", resourceCulture);
            }
        }
        
        public static string MoveGuidelineAction_SelectGuideline {
            get {
                return ResourceManager.GetString("MoveGuidelineAction_SelectGuideline", resourceCulture);
            }
        }

        public static string PanAction_FromPoint {
            get {
                return ResourceManager.GetString("PanAction_FromPoint", resourceCulture);
            }
        }
        
        public static string PanAction_SecondPoint {
            get {
                return ResourceManager.GetString("PanAction_SecondPoint", resourceCulture);
            }
        }
        
        public static string PanAction_ToPoint {
            get {
                return ResourceManager.GetString("PanAction_ToPoint", resourceCulture);
            }
        }

        public static string PolygonBufferAction_SecondPoint {
            get {
                return ResourceManager.GetString("PolygonBufferAction_SecondPoint", resourceCulture);
            }
        }
        
        public static string Progress_SelectingLayer {
            get {
                return ResourceManager.GetString("Progress_SelectingLayer", resourceCulture);
            }
        }
        
        public static string Progress_WrongLayer {
            get {
                return ResourceManager.GetString("Progress_WrongLayer", resourceCulture);
            }
        }
        
        public static string RealtimeAction_PickButton {
            get {
                return ResourceManager.GetString("RealtimeAction_PickButton", resourceCulture);
            }
        }
        
        public static string ReshapeAction_AddNode {
            get {
                return ResourceManager.GetString("ReshapeAction_AddNode", resourceCulture);
            }
        }
        
        public static string ReshapeAction_AllToCurve {
            get {
                return ResourceManager.GetString("ReshapeAction_AllToCurve", resourceCulture);
            }
        }
        
        public static string ReshapeAction_AllToLinear {
            get {
                return ResourceManager.GetString("ReshapeAction_AllToLinear", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Broken {
            get {
                return ResourceManager.GetString("ReshapeAction_Broken", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Delete {
            get {
                return ResourceManager.GetString("ReshapeAction_Delete", resourceCulture);
            }
        }
        
        public static string ReshapeAction_DeleteNode {
            get {
                return ResourceManager.GetString("ReshapeAction_DeleteNode", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Edit {
            get {
                return ResourceManager.GetString("ReshapeAction_Edit", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Info {
            get {
                return ResourceManager.GetString("ReshapeAction_Info", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Insert {
            get {
                return ResourceManager.GetString("ReshapeAction_Insert", resourceCulture);
            }
        }
        
        public static string ReshapeAction_MoveCenterRot {
            get {
                return ResourceManager.GetString("ReshapeAction_MoveCenterRot", resourceCulture);
            }
        }
        
        public static string ReshapeAction_MoveTo {
            get {
                return ResourceManager.GetString("ReshapeAction_MoveTo", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Other {
            get {
                return ResourceManager.GetString("ReshapeAction_Other", resourceCulture);
            }
        }
        
        public static string ReshapeAction_SelVertex {
            get {
                return ResourceManager.GetString("ReshapeAction_SelVertex", resourceCulture);
            }
        }
        
        public static string ReshapeAction_Tangent {
            get {
                return ResourceManager.GetString("ReshapeAction_Tangent", resourceCulture);
            }
        }
        
        public static string ReshapeAction_TangentType {
            get {
                return ResourceManager.GetString("ReshapeAction_TangentType", resourceCulture);
            }
        }

        public static string ReshapeAction_ToCurve {
            get {
                return ResourceManager.GetString("ReshapeAction_ToCurve", resourceCulture);
            }
        }
        
        public static string ReshapeAction_ToLinear {
            get {
                return ResourceManager.GetString("ReshapeAction_ToLinear", resourceCulture);
            }
        }
        
        public static string RTree_Unrecoverable {
            get {
                return ResourceManager.GetString("RTree_Unrecoverable", resourceCulture);
            }
        }
        
        public static string ScrollAction_MoveMouse {
            get {
                return ResourceManager.GetString("ScrollAction_MoveMouse", resourceCulture);
            }
        }
        
        public static string SelectAction_ClickShape {
            get {
                return ResourceManager.GetString("SelectAction_ClickShape", resourceCulture);
            }
        }
        
        public static string SelectAction_OtherCorner {
            get {
                return ResourceManager.GetString("SelectAction_OtherCorner", resourceCulture);
            }
        }

        public static string SetPolyClipAction_ClipShape {
            get {
                return ResourceManager.GetString("SetPolyClipAction_ClipShape", resourceCulture);
            }
        }
        
        public static string ShapeClickAction_ClickShape {
            get {
                return ResourceManager.GetString("ShapeClickAction_ClickShape", resourceCulture);
            }
        }
        
        public static string Symbols_InvalidFile {
            get {
                return ResourceManager.GetString("Symbols_InvalidFile", resourceCulture);
            }
        }
        
        public static string Symbols_VersionMismatch {
            get {
                return ResourceManager.GetString("Symbols_VersionMismatch", resourceCulture);
            }
        }
        
        public static string TextAction_StartTyping {
            get {
                return ResourceManager.GetString("TextAction_StartTyping", resourceCulture);
            }
        }
        
        public static string Thresholds_Calculating {
            get {
                return ResourceManager.GetString("Thresholds_Calculating", resourceCulture);
            }
        }
        
        public static string Thresholds_CalculatingRanges {
            get {
                return ResourceManager.GetString("Thresholds_CalculatingRanges", resourceCulture);
            }
        }
        
        public static string Thresholds_NullExpression {
            get {
                return ResourceManager.GetString("Thresholds_NullExpression", resourceCulture);
            }
        }
        
        public static string TransformAction_BasePoint {
            get {
                return ResourceManager.GetString("TransformAction_BasePoint", resourceCulture);
            }
        }

        public static string TransformAction_ClickSegment {
            get {
                return ResourceManager.GetString("TransformAction_ClickSegment", resourceCulture);
            }
        }
        
        public static string TransformAction_Info {
            get {
                return ResourceManager.GetString("TransformAction_Info", resourceCulture);
            }
        }
        
        public static string TransformAction_Info2 {
            get {
                return ResourceManager.GetString("TransformAction_Info2", resourceCulture);
            }
        }
        
        public static string TransformAction_Info3 {
            get {
                return ResourceManager.GetString("TransformAction_Info3", resourceCulture);
            }
        }
        
        public static string TransformAction_LastPoint {
            get {
                return ResourceManager.GetString("TransformAction_LastPoint", resourceCulture);
            }
        }
        
        public static string TransformAction_LastPointOrAngle {
            get {
                return ResourceManager.GetString("TransformAction_LastPointOrAngle", resourceCulture);
            }
        }
        
        public static string TrimAction_CannotTrim {
            get {
                return ResourceManager.GetString("TrimAction_CannotTrim", resourceCulture);
            }
        }
        
        public static string TrimAction_CannotTrimCutting {
            get {
                return ResourceManager.GetString("TrimAction_CannotTrimCutting", resourceCulture);
            }
        }
        
        public static string TrimAction_CantCutEdge {
            get {
                return ResourceManager.GetString("TrimAction_CantCutEdge", resourceCulture);
            }
        }
        
        public static string TrimAction_OnlyOne {
            get {
                return ResourceManager.GetString("TrimAction_OnlyOne", resourceCulture);
            }
        }
        
        public static string TrimAction_SelectShape {
            get {
                return ResourceManager.GetString("TrimAction_SelectShape", resourceCulture);
            }
        }

        public static string Undo_CantRedo {
            get {
                return ResourceManager.GetString("Undo_CantRedo", resourceCulture);
            }
        }
        
        public static string Undo_CantUndo {
            get {
                return ResourceManager.GetString("Undo_CantUndo", resourceCulture);
            }
        }
        
        public static string Undo_Erase {
            get {
                return ResourceManager.GetString("Undo_Erase", resourceCulture);
            }
        }

        public static string Undo_Insert {
            get {
                return ResourceManager.GetString("Undo_Insert", resourceCulture);
            }
        }
        
        public static string Undo_Redo {
            get {
                return ResourceManager.GetString("Undo_Redo", resourceCulture);
            }
        }
        
        public static string Undo_Transform {
            get {
                return ResourceManager.GetString("Undo_Transform", resourceCulture);
            }
        }

        public static string Vector_OutOfBounds {
            get {
                return ResourceManager.GetString("Vector_OutOfBounds", resourceCulture);
            }
        }
        
        public static string ZoomInOutAction_ClickPoint {
            get {
                return ResourceManager.GetString("ZoomInOutAction_ClickPoint", resourceCulture);
            }
        }

        public static string ZoomInOutAction_FirstCorner {
            get {
                return ResourceManager.GetString("ZoomInOutAction_FirstCorner", resourceCulture);
            }
        }
    }
}
