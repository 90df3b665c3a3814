using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.Shapes;
using Licensing;

namespace Animator.MediaDrawEditor.Miscel
{
    public partial class Frm_SimpifyPolygon : DevExpress.XtraEditors.XtraForm
    {
        // 폴리곤 목록
        private List<LayerOidPair> polygonList = new List<LayerOidPair>();
        // 모두 닫힘을 의미하는 변수
        private bool ail_closed = false;
        // 텍스트박스 변경시, 리플래쉬 방지용으로 사용
        private bool mb_preventTextChanged = false;
        // 폴리곤 목록에서 현재 활성화된 폴리곤의 인덱스
        private int currentIndex = 0;
        // 현재 활성화된 그래픽의 인덱스
        private int currentDrawingOid = 0;

        public Frm_SimpifyPolygon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 초기화
        /// </summary>
        public void EnterDialog()
        {
            // 선택된 객체가 없을 경우
            if (EditorSession.Host.DrawEditorControl.Selection.Count == 0)
            {
                XtraMessageBox.Show("선택된 객체가 없습니다.");
                return;
            }

            // 뷰에 리스트에 들어간 레이어 정보
            BaseShape firstShape = null;

            // 각각의 폴리곤을 뽑음
            for (int i = 0; i < EditorSession.Host.DrawEditorControl.Selection.Count; i++)
            {
                SelectionLayer selectionLayer = EditorSession.Host.DrawEditorControl.Selection[i];

                // 여러 개가 선택될 수 있으므로 다시 한 번 루프. 하지만 1개만 선택했을 경우엔 한 번만 반복한다.
                for (int j = 0; j < selectionLayer.SelectedOids.Count; j++)
                {
                    int fi_oid = selectionLayer.SelectedOids[j];
                    // 실제 객체정보를 읽는다.
                    BaseShape loShape = selectionLayer.Layer.LoadShape(fi_oid);

                    // 미디어 폴리곤 )
                    if (
                        loShape.GetType().Equals(typeof(MediaPolygonShape))
                        || loShape.GetType().Equals(typeof(MediaPolylineShape))
                        || loShape.GetType().Equals(typeof(MediaAnimationPathShape)))
                    {
                        // 최소 10은 넘어야 한다.
                        if (loShape.Points.Count >= 10)
                        {
                            polygonList.Add(new LayerOidPair(selectionLayer.Layer, fi_oid));
                            if (firstShape == null)
                                firstShape = loShape;
                        }
                    }
                }
            }

            // 폴리곤목록에 리스트업된게 없다면, 종료한다.
            if (polygonList.Count == 0)
            {
                // Returning here means ShowDialog is never reached, so nothing is changed.
                System.Windows.Forms.DialogResult result = XtraMessageBox.Show("선택된 객체 중, 단순화할 수 있는 폴리곤이 없습니다.");
                return;
            }

            // 카운터 초기화
            currentIndex = 0;

            // 자동업데이트 금지
            mb_preventTextChanged = true;

            // 픽셀 투 리얼 변환
            xTolerancePixel_TextEdit.Text = System.Convert.ToString(Globals.PolyReductionParams.Pixeles);
            // Both boxes are filled while handlers are suppressed, so the two handlers don't
            // convert back and forth into each other.
            xToleranceDistance_TextEdit.Text = System.Convert.ToString(mapControl1.Grapher.DistToRealY(Globals.PolyReductionParams.Pixeles));

            // 자동입력 허용
            mb_preventTextChanged = false;


            // 새로 만들기 처리 - 가져온 그래픽을 복제해서 미리보기 생성용으로 사용
            drawing = new Cad();
            drawing.New();
            drawingLayer = drawing.Layers[drawing.AddLayer("layer 1")];

            // Only the first qualifying shape is copied into the private preview drawing. The
            // stored layers are not changed until confirmation.
            currentDrawingOid = drawingLayer.AddShape(firstShape);


            drawing.CurrentLayerName = "layer 1";
            mapControl1.DataSource = drawing;
            // Bounds must be updated after the shape is added and before ZoomToExtension, or the
            // zoom fits stale extents.
            drawing.UpdateBounds(mapControl1.Grapher);
            Go();
            mapControl1.ScaleBar.Visible = false;
            mapControl1.ZoomToExtension();



            // 확정 처리 혹은 미리보기 끝.
            if (ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;


            // 확정 처리


            // 이제 모든 객체에 대해서 실제로 단순화 시킨다.
            foreach (LayerOidPair lo_pair in polygonList)
            {
                // Each shape is reloaded from its layer here; the simplified preview copies are
                // never written back.
                firstShape = lo_pair.Layer.LoadShape(lo_pair.Oid);


                // 값을 읽는다.
                float fl_pixel;
                // Text that can't be parsed gives a tolerance of 0. The value is also stored in
                // the shared Globals, so it persists for later dialogs.
                if (float.TryParse(xTolerancePixel_TextEdit.Text, out fl_pixel) == false)
                {
                    Globals.PolyReductionParams.Pixeles = 0;
                }
                else
                {
                    Globals.PolyReductionParams.Pixeles = fl_pixel;
                }

                // 첫점/끝점 관계없이, 10점 이상만 복잡도 처리 가능
                if (firstShape.Points.Count >= 10)
                {
                    // Simplifies Points, the same as the preview in Go. The tolerance is turned into map
                    // distance with the preview map's current scale, so zooming the preview
                    // changes the result.
                    List<PointReal> leRealPoints = DouglasPeuckerLineSimplifier.Simplify(firstShape.Points, mapControl1.Grapher.DistToRealY( Globals.PolyReductionParams.Pixeles ) );


                    // A result of two points or fewer is discarded and the shape is left
                    // unchanged, so a very large tolerance never collapses a shape to a line.
                    if (leRealPoints.Count > 2)
                    {
                        // 단순화 처리
                        firstShape.Points.CopyFrom(leRealPoints);
                        firstShape.UpdateBounds();

                        // The layer is written only when the result keeps more than two points.
                        // Shapes with fewer than 10 points are skipped without any message.
                        lo_pair.Layer.UpdateShape(lo_pair.Oid, firstShape);
                    }
                }
            }

            // 전체 재그림 처리를 한다.
            EditorSession.Host.DrawEditorControl.Repaint();
        }


        /// <summary>
        /// 리플래시 처리;
        /// </summary>
        private void Go()
        {
            // 폴리곤을 하나하나 실시간으로 보여준다.
            // 값을 읽는다.
            float fl_pixel;
            if (float.TryParse(xTolerancePixel_TextEdit.Text, out fl_pixel) == false)
            {
                Globals.PolyReductionParams.Pixeles = 0;
            }
            else
            {
                Globals.PolyReductionParams.Pixeles = fl_pixel;
            }

            int fi_oid = polygonList[currentIndex].Oid;


            BaseShape firstShape = polygonList[currentIndex].Layer.LoadShape(fi_oid);

            // 첫점/끝점 관계없이, 10점 이상만 복잡도 처리 가능
            // 미리보기
            if (firstShape.Points.Count >= 10)
            {
                int ai_prevCount = firstShape.Points.Count;
                // The pixel tolerance is converted through the preview map's Y scale. At a scale
                // where one pixel is 0.5 map units, a value of 4 pixels becomes a distance of 2.
                List<PointReal> leRealPoints = DouglasPeuckerLineSimplifier.Simplify(firstShape.Points, mapControl1.Grapher.DistToRealY(Globals.PolyReductionParams.Pixeles));

                // The preview only updates when the result keeps more than two points. Otherwise
                // the previous preview and count label stay on screen.
                if (leRealPoints.Count > 2)
                {
                    // 단순화 처리
                    firstShape.Points.CopyFrom(leRealPoints);
                    firstShape.UpdateBounds();

                    drawingLayer.UpdateShape(currentDrawingOid, firstShape);
                    // Go also runs from ResizeEnd and the text handlers. Once closing has begun,
                    // the map and label are not touched.
                    if (ail_closed == false)
                    {
                        mapControl1.Repaint();
                        xCount_SimpleLabelItem.Text = string.Format( "원래 점 갯수: {0}, 바뀐 갯수; {1}", ai_prevCount, leRealPoints.Count);
                    }
                }
            }
        }

        private void xZoom_SimpleButton_Click(object sender, System.EventArgs e)
        {
            mapControl1.ZoomToExtension();
        }


        private void xTolerancePixel_TextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // 자동처리 금지
            if (mb_preventTextChanged == true)
                return;

            // The flag is set before writing the other box, because that write raises the other
            // EditValueChanged, which would convert back and overwrite this box.
            mb_preventTextChanged = true;

            float fl_result;
            if (float.TryParse(xTolerancePixel_TextEdit.Text, out fl_result))
            {
                xToleranceDistance_TextEdit.Text = System.Convert.ToString(mapControl1.Grapher.DistToRealY(fl_result));
                Go();
            }
            // 자동입력 허용
            mb_preventTextChanged = false;
        }

        private void Frm_SimpifyPolygon_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ail_closed = true;
        }

        private void Frm_SimpifyPolygon_ResizeEnd(object sender, System.EventArgs e)
        {
            // Resizing changes the pixel-to-distance scale, so the preview is refit and
            // recomputed.
            mapControl1.ZoomToExtension();
            Go();
        }

        private void xToleranceDistance_TextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // 자동처리 금지
            if (mb_preventTextChanged == true)
                return;

            mb_preventTextChanged = true;

            double result;
            if (double.TryParse(xToleranceDistance_TextEdit.Text, out result))
            {
                // The distance is converted back to pixels, and Go then reads the pixel box, so
                // both paths simplify with the pixel value.
                xTolerancePixel_TextEdit.Text = System.Convert.ToString(mapControl1.Grapher.RealToDistY(result));
                Go();
            }
            // 자동입력 허용
            mb_preventTextChanged = false;
        }

        /// <summary>
        /// 이전버튼 누름;
        /// </summary>
        private void xPrevButton_Click(object sender, System.EventArgs e)
        {
            // 0이하일 수 없다.
            if (currentIndex <= 0)
                return;

            // 도면에서 객체를 지운다.
            drawingLayer.DeleteShape(currentDrawingOid);

            // 이전객체로 간다.
            currentIndex--;

            // 새 객체를 준비한다.
            int fi_oid = polygonList[currentIndex].Oid;
            // The shape is reloaded from its source layer, so each preview starts from the
            // unsimplified points.
            Layer loLayer = polygonList[currentIndex].Layer;
            BaseShape firstShape = loLayer.LoadShape(fi_oid);

            currentDrawingOid = drawingLayer.AddShape(firstShape);

            drawing.UpdateBounds(mapControl1.Grapher);
            mapControl1.ZoomToExtension();
            Go();
        }


        /// <summary>
        /// 다음버튼 누름
        /// </summary>
        private void xNextButton_Click(object sender, System.EventArgs e)
        {
            // 리스트업된 것을 넘어선 N이상일 수 없다.
            if (currentIndex >= polygonList.Count - 1)
                return;

            // 도면에서 객체를 지운다.
            drawingLayer.DeleteShape(currentDrawingOid);

            // 다음객체로 간다.
            currentIndex++;

            // 새 객체를 준비한다.
            int fi_oid = polygonList[currentIndex].Oid;
            // The shape is reloaded from its source layer, so each preview starts from the
            // unsimplified points.
            Layer loLayer = polygonList[currentIndex].Layer;
            BaseShape firstShape = loLayer.LoadShape(fi_oid);

            currentDrawingOid = drawingLayer.AddShape(firstShape);
            drawing.UpdateBounds(mapControl1.Grapher);
            mapControl1.ZoomToExtension();
            Go();
        }
    }
}
