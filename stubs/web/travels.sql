-- Stand-in for the travels portal's web database that the duty import reads: the approved duties
-- (enquiry, purchase_enquiry) and their charge lines (package_grid, purchase_package_grid), with
-- the columns the four queries read, and the user and password as the code names them.
CREATE DATABASE IF NOT EXISTS travels_portal;
CREATE TABLE IF NOT EXISTS travels_portal.enquiry (
  id INT AUTO_INCREMENT PRIMARY KEY, web_code VARCHAR(4), db_name VARCHAR(100), status INT, duty_approved INT, duty_approved_date DATE, duty_closed INT,
  user_type VARCHAR(20), company_name VARCHAR(100), name VARCHAR(100), mobile_number VARCHAR(20), email VARCHAR(100), journey_date DATE, end_journey_date DATE,
  total_days INT, pickup_from VARCHAR(100), drop_to VARCHAR(100), vehicle_name VARCHAR(100), vehicle VARCHAR(100), journey_type VARCHAR(30),
  booker_name VARCHAR(100), booker_mobile VARCHAR(20), booking_id BIGINT, driver_id INT, driver_name VARCHAR(100), vendor_id INT, vendor_name VARCHAR(100),
  vehicle_number_id INT, vehicle_number VARCHAR(30), pickup_location VARCHAR(100), pickup_time VARCHAR(10), start_point_kilometer DECIMAL(12,2),
  duty_on_kilometer DECIMAL(12,2), duty_start_time VARCHAR(10), end_point_kilometer DECIMAL(12,2), duty_closed_kilometer DECIMAL(12,2), duty_end_time VARCHAR(10),
  end_duty_date DATE, remarks VARCHAR(200), common_remarks VARCHAR(200), final_remarks VARCHAR(200), total_out_station_days DECIMAL(8,2), fastag_amount DECIMAL(12,2),
  guest_name VARCHAR(100), guest_number VARCHAR(20), company_id INT, total_kilometer DECIMAL(12,2), extra_kilometer DECIMAL(12,2), extra_time DECIMAL(12,2),
  total_amount DECIMAL(12,2), package_company_id INT, package_company_name VARCHAR(100), package_category_id INT, package_category_name VARCHAR(100),
  package_km DECIMAL(12,2), package_hr DECIMAL(12,2), is_rcm VARCHAR(1));
CREATE TABLE IF NOT EXISTS travels_portal.package_grid (
  id INT AUTO_INCREMENT PRIMARY KEY, enquiry_id INT, package_id INT, package_name VARCHAR(100), charge_id INT, charge_name VARCHAR(100), flag INT, date DATE,
  rate DECIMAL(12,2), ex_km DECIMAL(12,2), ex_hr DECIMAL(12,2), amount DECIMAL(12,2), remarks VARCHAR(200));
CREATE TABLE IF NOT EXISTS travels_portal.purchase_enquiry LIKE travels_portal.enquiry;
CREATE TABLE IF NOT EXISTS travels_portal.purchase_package_grid LIKE travels_portal.package_grid;
CREATE USER IF NOT EXISTS '<DB_USER>'@'%' IDENTIFIED BY '<DB_PASSWORD>';
GRANT SELECT ON travels_portal.* TO '<DB_USER>'@'%';
