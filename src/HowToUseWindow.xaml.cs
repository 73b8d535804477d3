/*
 * A step-by-step help window keeps its position in one integer counter; each button handler
 * changes that counter and then calls refreshStepUI, which sets the step text, picture and
 * next-button label or closes the window. The next button walks steps 0 to 2, while the
 * analog-fill button jumps to step 4, which shows an embedded login box instead of the picture.
 * Holding the left button anywhere on the window drags it.
 */
using System.Windows;
using System.Windows.Input;

namespace SecretInput
{
    public partial class HowToUseWindow : Window
    {

        /// <summary>
        /// Step 0 to 2 are the guide pages, 4 is the practice login page, and 3 and 5 close the
        /// window.
        /// </summary>
        int step = 0;

        public HowToUseWindow()
        {

            InitializeComponent();
            refreshStepUI();
            // The drag handler is attached only after the window has loaded, and DragMove is
            // called only while the left button is pressed, since WPF throws otherwise.
            this.Loaded += (sender, e) =>
            {
                this.MouseDown += (mouseSender, mouseEvent) =>
                {
                    if (mouseEvent.LeftButton == MouseButtonState.Pressed)
                    {
                        this.DragMove();
                    }
                };
            };

        }

        private void BtnCloseClick(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void BtnNextClick(object sender, MouseButtonEventArgs e)
        {
            // The counter moves before the redraw, so pressing "完成" on step 2 or 4 reaches step 3 or 5
            // and closes the window.
            this.step += 1;
            refreshStepUI();
        }

        private void refreshStepUI()
        {
            // Every redraw starts with the picture shown and the login box hidden, so only case 4
            // needs to swap them.
            this.imgStep.Visibility = Visibility.Visible;
            this.boxStepLogin.Visibility = Visibility.Hidden;
            // A counter outside 0 to 5 matches no case and leaves the previous content on screen.
            switch (this.step)
            {
                case 0:
                    this.txtStep.Content = "第一步，在移动版密码键盘界面中找到需要填充的数据，点击填充按钮";
                    this.imgStep.Source = util.ResourceLoader.getBitmapImage("img_how_to_use_step1");
                    this.imgNext.Source = util.ResourceLoader.getBitmapImage("img_next");
                    this.txtNext.Content = "下一步";
                    break;
                case 1:
                    this.txtStep.Content = "第二步，在电脑端软件的登录界面，点击输入框，并在屏幕右上角弹出的填充提示中点击“立即填充”";
                    this.imgStep.Source = util.ResourceLoader.getBitmapImage("img_how_to_use_step2");
                    this.imgNext.Source = util.ResourceLoader.getBitmapImage("img_next");
                    this.txtNext.Content = "下一步";
                    break;
                case 2:
                    this.txtStep.Content = "你也可以点击“更多”按钮展开详情，点击相应的数据列表进行单独填充，另外也可以拖拽到目标软件界面输入框中进行填充";
                    this.imgStep.Source = util.ResourceLoader.getBitmapImage("img_how_to_use_step3");
                    this.imgNext.Source = util.ResourceLoader.getBitmapImage("img_success");
                    this.txtNext.Content = "完成";
                    break;
                case 3:
                case 5:
                    this.Close();
                    break;
                case 4:
                    this.txtStep.Content = "这里提供了一个标准的登录界面，你可以尝试直接填充任意账号密码数据到这里";
                    this.imgStep.Visibility = Visibility.Hidden;
                    this.boxStepLogin.Visibility = Visibility.Visible;
                    this.imgNext.Source = util.ResourceLoader.getBitmapImage("img_success");
                    this.txtNext.Content = "完成";
                    break;
            }
        }
        private void BtnAnalogFillClick(object sender, MouseButtonEventArgs e)
        {
            // Reachable from any page; pressing next afterwards sets step 5, which closes the
            // window.
            this.step = 4;
            refreshStepUI();
        }
    }
}
