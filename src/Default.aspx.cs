/*
 * Registers a member from a form whose country, state and city drop-down lists cascade. On the
 * first request a session userid is required, or the visitor is redirected; the country list is
 * then bound from AP, while the state and city lists get only a placeholder item. Choosing a
 * country rebinds the states by the country's text, and choosing a state rebinds the cities. On
 * submit, the form values are copied onto the AP object and the user name is looked up, and the
 * member is inserted only when no row matches.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Visitor_Default : System.Web.UI.Page
{
    /// <summary>
    /// A new AP is created on each request. It serves as the lookup object and as the record passed
    /// back into its own CheckUserName and InsertDirectorsAgents calls.
    /// </summary>
    AuditionBuilderProperty AP = new AuditionBuilderProperty();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request lets postbacks keep the lists and their selections
        // from view state, because rebinding would reset the chosen items.
        if (!IsPostBack)
        {
            if (Session["userid"] != null)
            {
                FillCountryList();
                FillState();
                FillCity();
            }
            else
                Response.Redirect("~/Visitor/auditionbuilder.aspx");
        }
    }

    /// <summary>
    /// Until a state is picked, the city list holds only this placeholder with value "0", which the
    /// submit check rejects by its text.
    /// </summary>
    private void FillCity()
    {
        ListItem li = new ListItem();
        li.Text = "Select City";
        li.Value = "0";
        drpcity.Items.Insert(0, li);
    }

    private void FillState()
    {
        ListItem li = new ListItem();
        li.Text = "Select State";
        li.Value = "0";
        drpstate.Items.Insert(0, li);
    }

    public void FillCountryList()
    {
        drpcountry.DataSource = AP.GetCountries();
        drpcountry.DataTextField = "country_name";
        drpcountry.DataValueField = "country_id";
        drpcountry.DataBind();
        ListItem li = new ListItem();
        li.Text = "Select Country";
        li.Value = "0";
        drpcountry.Items.Insert(0, li);
    }

    public void FillStatebyCountry()
    {
        // States are looked up by the country's displayed name, not its id value. Picking the
        // placeholder again queries with the text "Select Country".
        drpstate.DataSource = AP.GetStateByCountry(drpcountry.SelectedItem.Text);
        drpstate.DataTextField = "state_name";
        drpstate.DataValueField = "state_id";
        drpstate.DataBind();
        ListItem li = new ListItem();
        li.Text = "Select State";
        li.Value = "0";
        drpstate.Items.Insert(0, li);
    }

    public void FillCitybyState()
    {
        drpcity.DataSource = AP.GetCitiesbyState(drpstate.SelectedItem.Text);
        drpcity.DataTextField = "city_name";
        drpcity.DataValueField = "city_id";
        drpcity.DataBind();
        ListItem li = new ListItem();
        li.Text = "Select City";
        li.Value = "0";
        drpcity.Items.Insert(0, li);
    }
    protected void txtreg_Click(object sender, EventArgs e)
    {
        // Placeholders are detected by their text, so any real entry with the same text is
        // rejected too.
        if (drpcountry.SelectedItem.Text == "Select Country" || drpstate.SelectedItem.Text == "Select State" || drpcity.SelectedItem.Text == "Select City")
        {
            Response.Write("<script javascript>alert('Select Correct Country,State or City');</script>");
        }
        else
        {
            AP.user_name = txtuname.Text;
            AP.password = txtpwd.Text;
            AP.email_id = txtemail.Text;
            AP.seq_que="";
            AP.seq_ans = "";
            AP.first_name = txtfname.Text;
            AP.last_name = txtlname.Text;
            // The date is parsed with the server's current culture, and empty or unparsable text
            // throws a FormatException.
            AP.dob = Convert.ToDateTime(txtdate.Text);
            AP.gender = radiogender.SelectedItem.Text;
            AP.address = txtaddr.Text;
            AP.country_name = drpcountry.SelectedItem.Text;
            AP.state_name = drpstate.SelectedItem.Text;
            AP.city_name = drpcity.SelectedItem.Text;
            AP.user_role = DropDownList1.SelectedItem.Text;
            AP.pincode = txtpin.Text;
            AP.ph_no = txtmob.Text;
            AP.profile_image = "../images/user/avatar.png";
            // Any returned row counts as a taken name, and the insert runs only when zero rows
            // come back.
            if (AP.CheckUserName(AP).Rows.Count > 0)
            {
                Response.Write("<script javascript>alert('Username Already Exist');</script>");
            }
            else
            {
            AP.InsertDirectorsAgents(AP);
            Response.Write("<script javascript>alert('Member Successfully Registered');</script>");
            }
            
        }
    }
    protected void drpcountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillStatebyCountry();
    }
    protected void drpstate_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillCitybyState();
    }
    /// <summary>
    /// Only the text boxes are cleared. The drop-down, gender and role selections keep their
    /// values.
    /// </summary>
    protected void txtcan_Click(object sender, EventArgs e)
    {
        txtaddr.Text = "";
        txtcnf.Text = "";
        txtdate.Text = "";
        txtemail.Text = "";
        txtfname.Text = "";
        txtlname.Text = "";
        txtmob.Text = "";
        txtpin.Text = "";
        txtpwd.Text = "";
        txtuname.Text = "";
    }
    /// <summary>
    /// Runs the same name lookup as submit to give early feedback: red for a taken name, green for
    /// a free one. Focus returns to the box either way.
    /// </summary>
    protected void txtuname_TextChanged(object sender, EventArgs e)
    {
        AP.user_name = txtuname.Text;
        if (AP.CheckUserName(AP).Rows.Count > 0)
        {
            txtuname.BackColor = System.Drawing.Color.Red;
            txtuname.ForeColor = System.Drawing.Color.White;
            txtuname.Focus();
        }
        else
        {
            txtuname.BackColor = System.Drawing.Color.Green;
            txtuname.ForeColor = System.Drawing.Color.White;
            txtuname.Focus();
        }
    }
}
