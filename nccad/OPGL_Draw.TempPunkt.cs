/*
 * Draws the temporary points P1, P2 and M from frmMaster.CADValTemp as OpenGL points at z = 0,
 * each only when its Ready flag is set.
 */
using System.Windows.Forms;

using OpenGLSharp.SceneGraph;

using nccad;
using CodeConverter;

namespace nccad
{
  public partial class OPGL_Draw
  {
    public static void TempPunktDraw()
    {
      //nicht alle Grafikkarten vertragen POINT_SMOOTH
      if (DAT.A.RunsWin10)
      {
        // Without smoothing the point is drawn as a plain square, so a smaller size is used.
        OpenGL.glPointSize(2.5f);
      }
      else
      {
        OpenGL.glPointSize(5.0f);
        OpenGL.glEnable(OpenGL.GL_POINT_SMOOTH);
      }
      OpenGL.glEnable(OpenGL.GL_BLEND);
      OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);

      OpenGL.glBegin(OpenGL.GL_POINTS);

      if (frmMaster.CADValTemp.P1Ready)
        OpenGL.glVertex3f((float)frmMaster.CADValTemp.P1.X, (float)frmMaster.CADValTemp.P1.Y, 0.00f);
      if (frmMaster.CADValTemp.P2Ready)
        OpenGL.glVertex3f((float)frmMaster.CADValTemp.P2.X, (float)frmMaster.CADValTemp.P2.Y, 0.00f);
      if (frmMaster.CADValTemp.MReady)
        OpenGL.glVertex3f((float)frmMaster.CADValTemp.M.X, (float)frmMaster.CADValTemp.M.Y, 0.00f);


      OpenGL.glEnd();
      // Turns off only what was enabled above, so later drawing keeps the default state.
      if (!DAT.A.RunsWin10) OpenGL.glDisable(OpenGL.GL_POINT_SMOOTH);
      OpenGL.glDisable(OpenGL.GL_BLEND);
    }
  }
}
